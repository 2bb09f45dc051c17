/*
 * Manages the tables (mesas) of one district, held in memory as a tree of district, concelhos,
 * freguesias and tables, where each table has voter-number ranges and members holding positions
 * (cargos). At load the district list comes from dd0.xml beside the executable, and choosing a
 * district loads dd<code>.xml. Any *cne*.xml files in that folder then load data and a names file,
 * which the member search uses to fill in member details. The combos on the first tab walk down
 * the tree, and the edit tabs change its objects in place, flag them alterado or apagado and turn
 * pb_xml_gravar maroon, the shared unsaved-changes marker. Saving rebuilds the whole XML from the
 * tree and overwrites the loaded file, and the report buttons write Word documents from templates
 * and an Excel sheet from the same tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Novacode;
using System.IO;

using GestaoMesas.classes;
using System.Drawing.Drawing2D;
using System.Collections.Concurrent;

using CtrlCloneTst;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GestaoMesas
{
    public partial class Inicio : Form
    {
        /// <summary>
        /// Name and folder of the data file. Saves write to filepath plus fileName, so both must
        /// point at the file last loaded. getDDXml, getXml and getXmlFiles all reset filepath to
        /// the executable's folder first.
        /// </summary>
        String fileName = string.Empty;
        String filepath = string.Empty;

        /// <summary>
        /// Shared document that loadDDXmlOnStart and loadXmlOnStart both load into, so each load
        /// replaces what it held. Saving does not use it; it builds a fresh document from the
        /// in-memory tree instead.
        /// </summary>
        XmlDocument xmldoc = new XmlDocument();

        /// <summary>
        /// Full path of the data file, built as filepath plus a backslash plus the file name.
        /// </summary>
        String path = String.Empty;
        /// <summary>
        /// Name, folder and full path of the names file used by the member search. They are kept
        /// apart from the data file's fields so both files can be loaded at the same time.
        /// </summary>
        String fileNameNm = string.Empty;
        String filepathNm = string.Empty;

        String pathNm = String.Empty;

        /// <summary>
        /// Positions, current parishes with their old parishes, and the searchable names.
        /// loadXmlOnStart replaces the first two with new list objects, so any control bound to the
        /// old objects must be bound again, as cmbCarregaCargos does.
        /// </summary>
        cargos cargosList = new cargos();
        /// <summary>
        /// District entries read from dd0.xml; this same object is the data source of cmbDistrito.
        /// </summary>
        distritos distList = new distritos();
        fregs_novas fregsNovasList = new fregs_novas();

        /// <summary>
        /// Entries of the names file, searched by name words or by voter number and copied into the
        /// member editor.
        /// </summary>
        membros nomesPesqList = new membros();

        /// <summary>
        /// Tree of the district last loaded with valid data. Every lookup by concelho and parish
        /// name, every edit and every save walks this object. It stays null until a file passes the
        /// check at the end of loadXmlOnStart.
        /// </summary>
        private distrito distritoXml;

        /// <summary>
        /// Election id and name. The same object is overwritten by each load and written back as
        /// ELEICAO on save.
        /// </summary>
        eleicao eleicao_ = new eleicao();

        /// <summary>
        /// Names of the voter-range controls cloned onto the table editor tab. savemesa reads the
        /// rows through these names, and the save and exit buttons dispose them.
        /// </summary>
        List<String> addControls = new List<String>();
        /// <summary>
        /// Lowest table and member IDs seen so far, starting at 0. New items take one less, so they
        /// get negative IDs that cannot clash with loaded numeric ones. Example: loaded IDs 4, -2
        /// and -5 leave the counter at -5, and the next new table gets -6.
        /// </summary>
        private int newMesaID = 0;
        private int newMembroID = 0;

        public Inicio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the district list first, which selects a district and loads its file. It then
        /// loads any *cne*.xml data and names files from the executable's folder, so those can
        /// replace the district file just loaded.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            getDDXml();
            getXmlFiles();
        }

        /// <summary>
        /// Offers to save only while pb_xml_gravar is maroon. Answering No closes without saving,
        /// and there is no choice that cancels closing.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.pb_xml_gravar.BackColor == Color.Maroon)
            {
                if(MessageBox.Show("Atenção: existem alterações por gravar. Deseja gravar antes de sair?", "Confirmar", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    saveXmlOnExit();
                }
            }
        }

        /// <summary>
        /// Looks for dd0.xml in the executable's folder and, when it is there, fills the district
        /// combo from it. With no such file nothing loads here, and data can only come from
        /// getXmlFiles or the open buttons.
        /// </summary>
        private void getDDXml()
        {
            filepath = Path.GetDirectoryName(Application.ExecutablePath);

            // A pattern without wildcards matches at most that one file, so the sort and loop
            // below end with path pointing at it.
            String[] fileXml = Directory.GetFiles(filepath, "dd0.xml");
            if (fileXml.Length > 0)
            {
                Array.Sort(fileXml);
                filepath = Path.GetDirectoryName(fileXml[fileXml.Length - 1]);

                filepathNm = filepath;

                foreach (string file in fileXml)
                {
                    String fileShort = Path.GetFileName(file);

                    path = filepath + "\\" + fileShort;
                }

                loadDDXmlOnStart(path);
            }
        }

        /// <summary>
        /// Loads the data file of one district, named dd followed by the district code; for
        /// example, code 11 loads dd11.xml. fileName is set as well, so later saves overwrite this
        /// file. When the file is missing, the loaded data, path and fileName stay as they were.
        /// </summary>
        private void getXml(String codDD)
        {
            filepath = Path.GetDirectoryName(Application.ExecutablePath);

            String[] fileXml = Directory.GetFiles(filepath, "dd" + codDD + ".xml");
            if (fileXml.Length > 0)
            {
                Array.Sort(fileXml);
                filepath = Path.GetDirectoryName(fileXml[fileXml.Length - 1]);

                filepathNm = filepath;

                foreach (string file in fileXml)
                {
                    String fileShort = Path.GetFileName(file);

                    path = filepath + "\\" + fileShort;

                    fileName = fileShort;
                }

                loadXmlOnStart(path);
            }
        }

        /// <summary>
        /// Scans the executable's folder for XML files whose names contain cne and sorts them.
        /// Files whose names contain nome, in any case, become the names file and the others the
        /// data file. In each group the last one in sorted order wins, because the loop overwrites
        /// the fields.
        /// </summary>
        private void getXmlFiles()
        {
            filepath = Path.GetDirectoryName(Application.ExecutablePath);

            String[] fileXml = Directory.GetFiles(filepath, "*cne*.xml");
            if(fileXml.Length > 0)
            {
                Array.Sort(fileXml);
                filepath = Path.GetDirectoryName(fileXml[fileXml.Length - 1]);

                filepathNm = filepath;

                foreach (string file in fileXml)
                {
                    String fileShort = Path.GetFileName(file);
                    if (fileShort.ToLower().Contains("nome")) // é um ficheiro de nomes, deve ter o termo «nome» no nome
                    {
                        fileNameNm = fileShort;
                        pathNm = filepathNm + "\\" + fileNameNm;
                    }
                    else
                    {
                        fileName = fileShort;
                        path = filepath + "\\" + fileName;
                    }
                }

                // fileName may already hold the district file set by getXml. In that case this
                // check also passes when only a names file was found, and that district file is
                // loaded again.
                if (fileName.Length > 0)
                {
                    loadXmlOnStart(path);
                }

                if (fileNameNm.Length > 0)
                {
                    loadXmlNomes(pathNm);
                }
            }
        }

        /// <summary>
        /// A failed load is reported only in a message box. The path fields keep the file loaded
        /// before, so a later save does not write the chosen file.
        /// </summary>
        private void btnOpenXml_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            open.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            open.FilterIndex = 0;
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    loadXmlOnStart(open.FileName);

                    // loadXmlOnStart sets this marker lime green for an accepted file and maroon
                    // for a rejected one. The paths therefore switch to the chosen file only when
                    // its data was actually taken in.
                    if (pb_xml_dados.BackColor == Color.LimeGreen)
                    {
                        fileName = Path.GetFileName(open.FileName);
                        filepath = Path.GetDirectoryName(open.FileName);
                        path = filepath + "\\" + fileName;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
        }

        private void btnOpenXmlNomes_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            open.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            open.FilterIndex = 0;
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Unlike the data file, the names paths are set before loading, so they point
                    // at the chosen file even when loading it throws.
                    fileNameNm = Path.GetFileName(open.FileName);
                    filepathNm = Path.GetDirectoryName(open.FileName);
                    pathNm = filepathNm + "\\" + fileNameNm;

                    loadXmlNomes(pathNm);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Before switching district, saves pending changes to the current file, unless no file is
        /// loaded or the file is dd0.xml. It then clears both lists and loads the chosen district's
        /// file. If that file does not exist, distritoXml and the concelho and parish combos keep
        /// the previous district.
        /// </summary>
        private void cmbDistrito_SelectedIndexChanged(object sender, EventArgs e)
        {
            String userChoice = cmbDistrito.SelectedValue.ToString();
            if (pb_xml_gravar.BackColor == Color.Maroon && fileName != String.Empty && fileName != "dd0.xml")
            {
                saveXmlOnExit();
            }

            lv_mesas.Items.Clear();
            lv_membros.Items.Clear();
            getXml(userChoice);
        }

        /// <summary>
        /// The concelho combo holds plain name strings, so the name is the key used to find the
        /// concelho in distritoXml.
        /// </summary>
        private void cmbConcelho_SelectedIndexChanged(object sender, EventArgs e)
        {
            String selectionConcelho = cmbConcelho.SelectedItem.ToString();
            getFreguesias(selectionConcelho);
        }

        /// <summary>
        /// Both combos are read as names, and getmesas matches them against distritoXml ignoring
        /// case.
        /// </summary>
        private void cmbFreguesia_SelectedIndexChanged(object sender, EventArgs e)
        {
            String selectionConcelho = cmbConcelho.SelectedItem.ToString();
            String selectionFreguesia = cmbFreguesia.SelectedItem.ToString();

            getmesas(selectionConcelho, selectionFreguesia);
        }

        /// <summary>
        /// Binds the positions combo to the current cargosList. This must run after each load
        /// because loadXmlOnStart replaces the list object, and the old binding would keep showing
        /// the old list. The combo displays each position name, and its SelectedValue is the id
        /// that a member stores in cargo.
        /// </summary>
        private void cmbCarregaCargos()
        {
            cb_cargos.DataSource = cargosList;
            cb_cargos.DisplayMember = "nome";
            cb_cargos.ValueMember = "id";
        }

        /// <summary>
        /// Loads the file at path into doc, skipping whitespace. The file is closed also when it
        /// is no valid XML.
        /// </summary>
        private void loadXmlFile(XmlDocument doc, string path)
        {
            XmlTextReader reader = new XmlTextReader(path);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            // With no resolver, external resources the file refers to, such as a DTD, are not
            // fetched.
            reader.XmlResolver = null;

            try
            {
                reader.Read();
                doc.Load(reader);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Replaces the searchable names with the NOME elements under the NOMES root of the given
        /// file. Each element must carry all eight attributes read below; a missing one makes
        /// .Value throw on null, leaving the list cleared or only partly filled. The search buttons
        /// on the member tab and the pb_xml_nomes marker show whether any name was loaded.
        /// </summary>
        private void loadXmlNomes(string path)
        {
            XmlDocument doc = new XmlDocument();
            loadXmlFile(doc, path);

            XmlNodeList nomes = doc.SelectNodes("/NOMES/NOME");

            nomesPesqList.Clear();

            foreach (XmlNode node in nomes)
            {
                XmlAttributeCollection nodeAtributes = node.Attributes;

                membro nome = new membro();
                nome.nome = nodeAtributes["NOME"].Value;
                nome.eleitorN = nodeAtributes["ELEITORN"].Value;
                nome.cpostal = nodeAtributes["CPOSTAL"].Value;
                nome.morada = nodeAtributes["MORADA"].Value;
                nome.localidade = nodeAtributes["LOCALIDADE"].Value;
                nome.telefone = nodeAtributes["TELEFONE"].Value;
                nome.contribuinteN = nodeAtributes["NC"].Value;
                nome.nib = nodeAtributes["NIB"].Value;
                
                nomesPesqList.Add(nome);
            }

            // A file with no NOME elements hides the search buttons and marks the names file
            // maroon, the same as having no names file at all.
            if (nomesPesqList.Count > 0)
            {
                bt_procurar.Visible = true;
                bt_procurar_eleitorN.Visible = true;
                pb_xml_nomes.BackColor = Color.LimeGreen;
            }
            else
            {
                bt_procurar.Visible = false;
                bt_procurar_eleitorN.Visible = false;
                pb_xml_nomes.BackColor = Color.Maroon;
            }

        }

        /// <summary>
        /// Reads the district list from dd0.xml into the shared xmldoc, binds it to cmbDistrito and
        /// loads the data file of the district that ends up selected. Each DD element needs an ID
        /// and a NOME attribute.
        /// </summary>
        private void loadDDXmlOnStart(String path)
        {
            cmbConcelho.Items.Clear();
            cmbConcelho.Text = null;

            cmbFreguesia.Items.Clear();
            cmbFreguesia.Text = null;

            loadXmlFile(xmldoc, path);

            XmlNodeList distritoNodes = xmldoc.SelectNodes("/DADOS/DD");

            // distList is the same object bound to cmbDistrito, so it is emptied and refilled in
            // place before the DataSource is set.
            distList.Clear();
            
            foreach (XmlNode node in distritoNodes)
            {
                distrito_cb dd = new distrito_cb();
                dd.distritoId = node.Attributes["ID"].Value;
                dd.distritoNome = node.Attributes["NOME"].Value;

                distList.Add(dd);
            }

            // Binding a data source can change the selected index and raise
            // cmbDistrito_SelectedIndexChanged, which also calls getXml.
            cmbDistrito.DataSource = distList;
            cmbDistrito.DisplayMember = "distritoNome";
            cmbDistrito.ValueMember = "distritoId";

            // Loads the file of whichever district is selected after binding, normally the first
            // entry of dd0.xml.
            String userChoice = cmbDistrito.SelectedValue.ToString();
            getXml(userChoice);
        }
        
        /// <summary>
        /// Parses a data file into new in-memory lists and makes it the current data when it holds
        /// positions and a district tree. The root is DADOS with CARGOS, FREGUESIAS, ELEICAO and DD
        /// sections, each read by XPath, so their order in the file does not matter. Every
        /// attribute read below must be present, since a missing one makes .Value throw on null,
        /// and that exception reaches the caller.
        /// </summary>
        private void loadXmlOnStart(string path)
        {
            cmbConcelho.Items.Clear();
            cmbConcelho.Text = null;

            cmbFreguesia.Items.Clear();
            cmbFreguesia.Text = null;

            loadXmlFile(xmldoc, path);

            // Keeps the current positions so they can be restored if the file is rejected at the
            // end.
            XmlNodeList cargoNodes = xmldoc.SelectNodes("/DADOS/CARGOS/CARGODESC");

            cargos cargosOld = cargosList;
            cargosList = new cargos();

            

            foreach (XmlNode node in cargoNodes)
            {
                XmlAttributeCollection nodeAtributes = node.Attributes;
                
                cargo c = new cargo();
                c.id = nodeAtributes["ID"].Value;
                c.nome = nodeAtributes["NOME"].Value;

                cargosList.Add(c);
            }

            // An empty CARGOS section leaves the combo bound to the old list; the check at the end
            // then rejects the file and binds the old list again.
            if (cargosList.Count > 0)
            {
                cmbCarregaCargos();
            }

            // Each FREG9 element describes a current parish, keyed by concelho code CC9 and parish
            // code FF9, with its old parishes as child elements. Several FREG9 elements with the
            // same CC9 and FF9 merge into the first one: later ones only add their children, and
            // the first one's ID, NOME9 and DD stay.
            XmlNodeList freg9Nodes = xmldoc.SelectNodes("/DADOS/FREGUESIAS/FREG9");

            fregs_novas fregsNovasOld = fregsNovasList;
            fregsNovasList = new fregs_novas();

            foreach (XmlNode node in freg9Nodes)
            {
                XmlAttributeCollection fregNovaAtribute = node.Attributes;

                freg_nova fregNova = new freg_nova();
                fregs_antigas fregsAntigasList = new fregs_antigas();

                freg_nova fregNova_Find = fregsNovasList.Find(o => o.CC9 == fregNovaAtribute["CC9"].Value && o.FF9 == fregNovaAtribute["FF9"].Value);
                if(fregNova_Find != null)
                {
                    fregNova = fregNova_Find;
                    fregsAntigasList = fregNova.fregs_antigas;
                }
                else
                {
                    fregNova.Id9 = fregNovaAtribute["ID"].Value;
                    fregNova.Nome9 = fregNovaAtribute["NOME9"].Value;

                    fregNova.DD9 = fregNovaAtribute["DD"].Value;
                    fregNova.CC9 = fregNovaAtribute["CC9"].Value;
                    fregNova.FF9 = fregNovaAtribute["FF9"].Value;
                }

                    // Every child node is read as an old parish, with no check on its name, so
                    // each one needs ID, NOME0, DD, CC0 and FF0.
                    foreach (XmlNode node2 in node.ChildNodes)
                    {
                        XmlAttributeCollection fregAntigaAtribute = node2.Attributes;

                        freg_antiga fregAntiga = new freg_antiga();

                        fregAntiga.Id0 = fregAntigaAtribute["ID"].Value;
                        fregAntiga.Nome0 = fregAntigaAtribute["NOME0"].Value;

                        fregAntiga.DD0 = fregAntigaAtribute["DD"].Value;
                        fregAntiga.CC0 = fregAntigaAtribute["CC0"].Value;
                        fregAntiga.FF0 = fregAntigaAtribute["FF0"].Value;
                        // Joins district, concelho and parish codes with underscores. For example,
                        // DD 11, CC0 05 and FF0 03 give 11_05_03. The old-parish combo uses this
                        // as its value, and savemesa splits it back into its parts.
                        fregAntiga.DDCCFF0 = fregAntiga.DD0 + "_" + fregAntiga.CC0 + "_" + fregAntiga.FF0;
                        fregsAntigasList.Add(fregAntiga);

                        
                    }

                fregNova.fregs_antigas = fregsAntigasList;

                // A merged entry is already in the list, so only first occurrences are added.
                if (fregNova_Find == null)
                {
                    fregsNovasList.Add(fregNova);
                }
            }

            // With several ELEICAO elements the last one wins. With none, eleicao_ keeps the
            // values of the file loaded before.
            XmlNodeList eleicaoNodes = xmldoc.SelectNodes("/DADOS/ELEICAO");
            foreach (XmlNode node in eleicaoNodes)
            {
                XmlAttributeCollection nodeAtributes = node.Attributes;

                eleicao_.id = nodeAtributes["ID"].Value;
                eleicao_.nome = nodeAtributes["NOME"].Value;
            }

            // The label covering the tab header strip shows the election name, and it is only
            // updated when the name is not empty.
            if(eleicao_.nome != null && eleicao_.nome.Length > 0)
            {
                lb_esconde_tabs.Text = eleicao_.nome;
            }

            // Only one distrito object is built. Each DD element overwrites its id, name and
            // concelhos, so with several DD elements only the last one is kept.
            XmlNodeList ddNodes = xmldoc.SelectNodes("/DADOS/DD");

            distrito dist = new distrito();
            foreach (XmlNode node in ddNodes)
            {
                concelhos ccList = new concelhos();
                XmlAttributeCollection ddAtributes = node.Attributes;

                dist.distritoId = ddAtributes["ID"].Value;
                dist.distritoNome = ddAtributes["NOME"].Value;

                foreach (XmlNode concelhoNode in node.ChildNodes)
                {
                    // Only CC children count as concelhos. A CC whose ID was already seen in this
                    // DD adds its parishes to the first one instead of creating a second concelho.
                    if (concelhoNode.Name == "CC")
                    {
                        concelho conc = new concelho();
                        freguesias ffList = new freguesias();
                        XmlAttributeCollection concelhoAtributes = concelhoNode.Attributes;

                        concelho conc_Find = ccList.Find(o => o.concelhoId == concelhoAtributes["ID"].Value);
                        if(conc_Find != null)
                        {
                            conc = conc_Find;
                            ffList = conc.freguesias;
                        }
                        else
                        {
                            conc.concelhoId = concelhoAtributes["ID"].Value;
                            conc.concelhoNome = concelhoAtributes["NOME"].Value;
                        }
                        
                        foreach (XmlNode freguesiaNode in concelhoNode.ChildNodes)
                        {
                            // Parishes are not merged: every FF element becomes its own entry,
                            // even when its ID repeats.
                            if (freguesiaNode.Name == "FF")
                            {
                                freguesia ff = new freguesia();
                                mesas mesasList = new mesas();
                                XmlAttributeCollection freguesiaAtributes = freguesiaNode.Attributes;

                                ff.freguesiaId = freguesiaAtributes["ID"].Value;
                                ff.freguesiaNome = freguesiaAtributes["NOME"].Value;

                                foreach (XmlNode mesaNode in freguesiaNode.ChildNodes)
                                {
                                    if (mesaNode.Name == "MESA")
                                    {
                                        mesa m = new mesa();
                                        eleitores eleitoresList = new eleitores();
                                        membros membrosList = new membros();
                                        XmlAttributeCollection mesaAtributes = mesaNode.Attributes;

                                        m.mesaId = mesaAtributes["ID"].Value;
                                        m.mesaNome = mesaAtributes["NOME"].Value;
                                        m.mesaDesc = mesaAtributes["DESC"].Value;
                                        m.mesaLocalizacao = mesaAtributes["LOCALIZACAO"].Value;
                                        m.mesaInscritos = mesaAtributes["INSCRITOS"].Value;
                                        m.mesaNotas = mesaAtributes["NOTAS"].Value;

                                        // Boolean.Parse accepts True or False in any case, which
                                        // matches what bool.ToString writes on save. Any other
                                        // text, including an empty value, throws.
                                        m.alterado = Boolean.Parse(mesaAtributes["ALTERADO"].Value);
                                        m.apagado = Boolean.Parse(mesaAtributes["APAGADO"].Value);

                                        // CC0 and FF0 name the old parish the table belongs to,
                                        // and getFregAntigaNome matches them against the FREG9
                                        // data.
                                        m.mesaCC0 = mesaAtributes["CC0"].Value;
                                        m.mesaFF0 = mesaAtributes["FF0"].Value;

                                        // Non-numeric IDs are skipped. The counter only moves down
                                        // and is not reset between loads, so it holds the lowest
                                        // table ID seen during the session.
                                        int mesaId = 0;
                                        if(Int32.TryParse(m.mesaId, out mesaId))
                                        {
                                            if(newMesaID > mesaId)
                                            {
                                                newMesaID = mesaId;
                                            }
                                        }

                                        foreach (XmlNode node4 in mesaNode.ChildNodes)
                                        {
                                            // ELEITORES children are voter-number ranges and
                                            // MEMBROS children are members; children with any
                                            // other name are ignored.
                                            if (node4.Name == "ELEITORES")
                                            {
                                                eleitor eleitorOfMesa = new eleitor();
                                                XmlAttributeCollection eleitorAtributes = node4.Attributes;

                                                eleitorOfMesa.id = eleitorAtributes["ID"].Value;
                                                eleitorOfMesa.inicio = eleitorAtributes["INICIO"].Value;
                                                eleitorOfMesa.fim = eleitorAtributes["FIM"].Value;

                                                eleitorOfMesa.alterado = Boolean.Parse(eleitorAtributes["ALTERADO"].Value);

                                                eleitoresList.Add(eleitorOfMesa);
                                            }
                                            else if (node4.Name == "MEMBROS")
                                            {
                                                membro membroOfMesa = new membro();
                                                XmlAttributeCollection membroAtributes = node4.Attributes;

                                                membroOfMesa.id = membroAtributes["ID"].Value;
                                                membroOfMesa.cargo = membroAtributes["CARGO"].Value;
                                                membroOfMesa.nome = membroAtributes["NOME"].Value;

                                                membroOfMesa.eleitorN = membroAtributes["ELEITORN"].Value;
                                                membroOfMesa.cpostal = membroAtributes["CPOSTAL"].Value;
                                                membroOfMesa.morada = membroAtributes["MORADA"].Value;
                                                membroOfMesa.localidade = membroAtributes["LOCALIDADE"].Value;
                                                membroOfMesa.telefone = membroAtributes["TELEFONE"].Value;
                                                membroOfMesa.contribuinteN = membroAtributes["NC"].Value;
                                                membroOfMesa.nib = membroAtributes["NIB"].Value;

                                                membroOfMesa.alterado = Boolean.Parse(membroAtributes["ALTERADO"].Value);
                                                // Deleted members are left out when saving, so every
                                                // member read from a file counts as present.
                                                membroOfMesa.apagado = false;

                                                int membroId = 0;
                                                if (Int32.TryParse(membroOfMesa.id, out membroId))
                                                {
                                                    if (newMembroID > membroId)
                                                    {
                                                        newMembroID = membroId;
                                                    }
                                                }

                                                membrosList.Add(membroOfMesa);
                                            }
                                        }
                                        m.mesaEleitores = eleitoresList;
                                        m.mesaMembros = membrosList;
                                        mesasList.Add(m);
                                    }
                                }
                                ff.mesas = mesasList;
                                ffList.Add(ff);
                            }
                        }
                        conc.freguesias = ffList;
                        if (conc_Find == null)
                        {
                            ccList.Add(conc);
                        }    
                    }
                }
                dist.concelhos = ccList;
            }

            // The data counts as valid only when it has positions and a district tree. Otherwise
            // the old distritoXml, positions and new parishes are kept and the user is warned.
            if (cargosList.Count > 0 && dist.concelhos != null)
            {
                pb_xml_dados.BackColor = Color.LimeGreen;

                // save to public value
                distritoXml = dist;

                // build dropdowns
                buildSelection(dist);
            }
            else
            {
                // eleicao_ and the election label were already updated from the rejected file and
                // are not put back here.
                cargosList = cargosOld;
                fregsNovasList = fregsNovasOld;
                cmbCarregaCargos();

                pb_xml_dados.BackColor = Color.Maroon;
                MessageBox.Show("Problemas no XML. Verifique se é o ficheiro correto.");
            }
        }

        /// <summary>
        /// Fills the concelho combo in file order and clears the table list. With exactly one
        /// concelho it selects it, which raises SelectedIndexChanged and fills the parish combo in
        /// turn.
        /// </summary>
        private void buildSelection(distrito DD)
        {
            foreach (concelho conc in DD.concelhos)
            {
                cmbConcelho.Items.Add(conc.concelhoNome);
            }

            lv_mesas.Items.Clear();

            if (cmbConcelho.Items.Count == 1)
            {
                cmbConcelho.SelectedItem = cmbConcelho.Items[0];
            }
        }

        /// <summary>
        /// Lists the parishes of the concelho with this name, sorted alphabetically. OrderBy works
        /// on a copy, so the order stored in distritoXml, and therefore in the saved file, is
        /// unchanged. When there is only one parish it is selected at once, which loads its tables.
        /// </summary>
        private void getFreguesias(String concelho)
        {
            cmbFreguesia.Items.Clear();
            cmbFreguesia.Text = null;

            lv_mesas.Items.Clear();

            concelhos conc = distritoXml.concelhos;

            for (int i = 0; i < conc.Count; i++)
            {
                // This match is case-sensitive, while the lookups in getmesas and in the edit
                // methods compare in upper case.
                if (conc[i].concelhoNome == concelho)
                {
                    List<freguesia> freg = conc[i].freguesias;

                    freg = freg.OrderBy(f1 => f1.freguesiaNome).ToList();

                    for (int j = 0; j < freg.Count; j++)
                    {
                        cmbFreguesia.Items.Add(freg[j].freguesiaNome);
                    }
                }
            }

            if (cmbFreguesia.Items.Count == 1)
            {
                cmbFreguesia.SelectedItem = cmbFreguesia.Items[0];
            }
        }

        /// <summary>
        /// Shows the non-deleted tables of one parish and flags repeated table names. Concelho and
        /// parish are matched by name ignoring case, and the first match is used. A name that is
        /// not in distritoXml makes the following lines throw on null.
        /// </summary>
        private void getmesas(String concelho, String freguesia)
        {
            concelho conc = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper());
            freguesia freg = conc.freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());

            List<mesa> mList = freg.mesas;

            // The designer sets Ascending, which re-sorts rows by their text and puts 10 before 2.
            // Switching sorting off keeps the order computed below.
            lv_mesas.Sorting = SortOrder.None; 
            lv_mesas.Items.Clear();

            lv_membros.Items.Clear();

            // Sorts shorter names first, then by text, so 2, 10 and 9 come out as 2, 9, 10, which
            // is numeric order for plain digit names. This sorts a copy; the parish's own list
            // keeps its order.
            mList = mList.OrderBy(m1 => m1.mesaNome.Length).ThenBy(m1 => m1.mesaNome).ToList();
            
            lb_alertas_mesas.Visible = false;
            List<String> listaNoRepeat = new List<string>();

            for (int j = 0; j < mList.Count; j++)
            {
                if (mList[j].apagado == false)
                {
                    ListViewItem item = new ListViewItem();

                    item.Text = mList[j].mesaNome;

                    // Column 1 shows the old parish name. When the table's CC0 and FF0 match no
                    // old parish, it shows the name of the current parish instead.
                    item.SubItems.Add(getFregAntigaNome(mList[j].mesaCC0, mList[j].mesaFF0, conc.concelhoId, freg.freguesiaId));

                    item.SubItems.Add(mList[j].mesaLocalizacao);
                    item.SubItems.Add(mList[j].mesaInscritos);
                    item.SubItems.Add(mList[j].mesaNotas);
                    item.SubItems.Add(getEleitoresMesa(mList[j]));
                    // Column 6 holds the table ID in a zero-width column. Every handler that acts
                    // on the selected table reads the ID from SubItems[6].
                    item.SubItems.Add(mList[j].mesaId);

                    lv_mesas.Items.Add(item);

                    // Names are compared ignoring case, so 3A and 3a count as a repeat and show
                    // the red warning under the list.
                    if(listaNoRepeat.Find(o => o.ToUpper() == mList[j].mesaNome.ToUpper()) != null)
                    {
                        lb_alertas_mesas.Text = "Atenção: Mesas Repetidas (Nº)";
                        lb_alertas_mesas.Visible = true;
                    }
                    else
                    {
                        listaNoRepeat.Add(mList[j].mesaNome);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the non-deleted members of one table, found by ID, sorted by position number and
        /// then by name. It warns when two shown members share a position.
        /// </summary>
        private void getmembros(String concelho, String freguesia, string mesa)
        {
            concelho conc = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper());
            freguesia freg = conc.freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());
            mesa mes = freg.mesas.Find(o => o.mesaId.ToUpper() == mesa.ToUpper());

            membros mbList = mes.mesaMembros;

            // This sorts the table's own list, so the saved file also keeps this order. int.Parse
            // throws when a member's cargo is empty or not a number.
            if (mbList != null && mbList.Count > 1)
                mbList.Sort((m1, m2) =>
                {
                    // Returns 1 when m1's position number is higher, compares names when both
                    // cargo strings are equal, and returns -1 otherwise. Example: members with
                    // cargo 2, 1, 1 and names B, C, A come out as 1 A, 1 C, 2 B.
                    int val = -1;
                    if (int.Parse(m1.cargo) > int.Parse(m2.cargo))
                    {
                        val = 1;
                    } else if (m1.cargo == m2.cargo)
                    {
                        val = m1.nome.CompareTo(m2.nome);
                    }

                    return val;
                });


            lv_membros.Items.Clear();

            lb_alertas_cargos.Visible = false;
            List<String> listaNoRepeat = new List<string>();
            if (mbList != null)
            {
                for (int j = 0; j < mbList.Count; j++)
                {
                    if (mbList[j].apagado == false)
                    {
                        ListViewItem item = new ListViewItem();

                        // The hidden first column keeps the member ID, which the edit and delete
                        // buttons read back through SubItems[0].
                        item.Text = mbList[j].id;
                        item.SubItems.Add(getMembrosCargo(mbList[j].cargo));
                        item.SubItems.Add(mbList[j].nome);

                        lv_membros.Items.Add(item);

                        // Repeats are checked on the cargo id, ignoring case, so two members
                        // holding the same position show the warning.
                        if (listaNoRepeat.Find(o => o.ToUpper() == mbList[j].cargo.ToUpper()) != null)
                        {
                            lb_alertas_cargos.Text = "Atenção: Cargos Repetidos";
                            lb_alertas_cargos.Visible = true;
                        }
                        else
                        {
                            listaNoRepeat.Add(mbList[j].cargo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins every range of the table as text. For example, ranges 1-500 and 501-900 give "De 1
        /// até 500; De 501 até 900; ". An empty list gives an empty string, and a range with no
        /// values still adds "De  até ; ".
        /// </summary>
        private String getEleitoresMesa(mesa lista_mesa)
        {
            String eleitoresTxt = "";

            foreach(eleitor eleitorI in lista_mesa.mesaEleitores)
            {
                eleitoresTxt += "De " + eleitorI.inicio + " até " + eleitorI.fim + "; ";
            }

            return eleitoresTxt;
        }

        /// <summary>
        /// Looks up the position name by id in cargosList. An unknown id or an empty list gives an
        /// empty string.
        /// </summary>
        private String getMembrosCargo(String cargo_id)
        {
            String membroCargo = "";

            if(cargosList != null && cargosList.Count > 0)
            {
                cargo membroCargoDesc = cargosList.Find(o => o.id == cargo_id);

                if(membroCargoDesc != null)
                {
                    membroCargo = membroCargoDesc.nome;
                }
            }

            return membroCargo;
        }

        /// <summary>
        /// Returns the name of the old parish a table belongs to. It finds the current parish by
        /// codes cc9 and ff9 in fregsNovasList, then the old parish with codes cc0 and ff0 under
        /// it. Without a match, the current parish's name is taken from distritoXml, where cc9 and
        /// ff9 must exist or the lookup throws on null.
        /// </summary>
        private String getFregAntigaNome(String cc0, String ff0, String cc9, String ff9)
        {
            String fregAntigaNome = "";

            if (fregsNovasList != null && fregsNovasList.Count > 0)
            {
                freg_nova fregNova = fregsNovasList.Find(o => o.FF9 == ff9 && o.CC9 == cc9);
                freg_antiga fregAntiga = null;
                if(fregNova != null)
                    fregAntiga = fregNova.fregs_antigas.Find(o => o.FF0 == ff0 && o.CC0 == cc0);

                if (fregAntiga != null)
                {
                    fregAntigaNome = fregAntiga.Nome0;
                }
            }

            if(fregAntigaNome.Length < 1)
            {
                fregAntigaNome = distritoXml.concelhos.Find(o => o.concelhoId == cc9).freguesias.Find(o => o.freguesiaId == ff9).freguesiaNome;
            }

            return fregAntigaNome;
        }

        /// <summary>
        /// Counts the old parishes listed under the current parish, giving 0 when none are listed.
        /// EditDoc leaves a blank line for the old parish name when the count is above one.
        /// </summary>
        private int getFregAntigaCount(String cc9, String ff9)
        {
            int fregAntigaCount = 0;

            if (fregsNovasList != null && fregsNovasList.Count > 0)
            {
                freg_nova fregNova = fregsNovasList.Find(o => o.FF9 == ff9 && o.CC9 == cc9);

                if (fregNova != null && fregNova.fregs_antigas != null)
                {
                    fregAntigaCount = fregNova.fregs_antigas.Count();
                }
            }

            return fregAntigaCount;
        }



        /// <summary>
        /// Opens the table editor for one table. It fills the fields, binds the old-parish combo
        /// and builds one row of cloned start and end boxes, with - and + buttons, per voter range.
        /// The mesa argument is the table ID, not its shown name, and it goes into the hidden
        /// tb_mesa_id for the save button.
        /// </summary>
        private void editmesa(String concelho, String freguesia, String mesa)
        {
            concelho concelho_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper());
            freguesia freguesia_ = concelho_.freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());
            mesa mesa_ = freguesia_.mesas.Find(o => o.mesaId.ToUpper() == mesa.ToUpper());

            tabControl1.SelectedTab = tab_edit_mesa;

            lb_conc_txt.Text = concelho;
            lb_freg_txt.Text = freguesia;
            lb_mesa_txt.Text = mesa_.mesaNome;

            tb_mesa_id.Text = mesa;
            tb_mesa_n.Text = mesa_.mesaNome;
            tb_localizacao.Text = mesa_.mesaLocalizacao;
            tb_inscritos.Text = mesa_.mesaInscritos;
            tb_notas.Text = mesa_.mesaNotas;

            // The old-parish choices are those merged into the current parish, matched by parish
            // and concelho codes.
            freg_nova fregNova = fregsNovasList.Find(o => o.FF9 == freguesia_.freguesiaId && o.CC9 == concelho_.concelhoId);

            if(fregNova != null){
                List<freg_antiga> freg0 = fregNova.fregs_antigas;

                if(freg0 != null && freg0.Count > 0)
                {
                    cb_freg_antiga.DataSource = freg0;
                    cb_freg_antiga.DisplayMember = "Nome0";
                    cb_freg_antiga.ValueMember = "DDCCFF0";
                    if (mesa_.mesaCC0 != null && mesa_.mesaFF0 != null)
                    {
                        // The combo value is DD_CC0_FF0 built with the district ID. The stored
                        // choice is therefore found only when the old parish's DD equals this
                        // district's ID; otherwise the first entry is selected.
                        string select_fregAntiga = distritoXml.distritoId + "_" + mesa_.mesaCC0 + "_" + mesa_.mesaFF0;
                        cb_freg_antiga.SelectedValue = select_fregAntiga;
                        if (cb_freg_antiga.SelectedIndex < 0)
                        {
                            cb_freg_antiga.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cb_freg_antiga.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // Without old-parish data, the current parish is offered as its only entry, so
                // savemesa can still split a DD_CC_FF value from the combo.
                List<freg_antiga> freg0 = new List<freg_antiga>();
                freg_antiga fregA = new freg_antiga();

                fregA.FF0 = freguesia_.freguesiaId;
                fregA.CC0 = concelho_.concelhoId;
                fregA.DD0 = distritoXml.distritoId;
                fregA.DDCCFF0 = fregA.DD0 + "_" + fregA.CC0 + "_" + fregA.FF0;
                fregA.Nome0 = freguesia_.freguesiaNome;

                fregA.Id0 = freguesia_.freguesiaId;

                freg0.Add(fregA);

                cb_freg_antiga.DataSource = freg0;
                cb_freg_antiga.DisplayMember = "Nome0";
                cb_freg_antiga.ValueMember = "DDCCFF0";
            }

            // The save and exit buttons dispose the clones of the previous edit; clearing here
            // starts a fresh name list for this table.
            this.addControls.Clear();

            // A table with no ranges still gets one empty row, with both its - and + buttons
            // shown.
            if (mesa_.mesaEleitores.Count == 0)
            {
                CloneControl(tb_eleitores_inicio, "tb_eleitores_inicio_0", "", tb_eleitores_inicio.Location.Y , true);
                CloneControl(tb_eleitores_fim, "tb_eleitores_fim_0", "", tb_eleitores_fim.Location.Y , true);

                Control bt_menos_0 = CloneControl(bt_menos, "bt_menos_0", "", bt_menos.Location.Y, true);
                bt_menos_0.Click += new EventHandler(bt_menos_Click);

                Control bt_mais_0 = CloneControl(bt_mais, "bt_mais_0", "", bt_mais.Location.Y, true);
                bt_mais_0.Click += new EventHandler(bt_mais_Click);
            }
            else
            {
                for(int j2 = 0; j2 < mesa_.mesaEleitores.Count; j2++)
                {
                    // Rows are 25 pixels apart. With three ranges, the start boxes sit at the
                    // template's Y, Y+25 and Y+50 and are named with _0, _1 and _2.
                    CloneControl(tb_eleitores_inicio, "tb_eleitores_inicio_" + j2, mesa_.mesaEleitores[j2].inicio, tb_eleitores_inicio.Location.Y + j2 * 25, true);
                    CloneControl(tb_eleitores_fim, "tb_eleitores_fim_" + j2, mesa_.mesaEleitores[j2].fim, tb_eleitores_fim.Location.Y + j2 * 25, true);

                    Control bt_menos_0 = CloneControl(bt_menos, "bt_menos_" + j2, "", bt_menos.Location.Y + j2 * 25, true);
                    bt_menos_0.Click += new EventHandler(bt_menos_Click);

                    // Only the last row shows its "+" button, so new rows are always added after the
                    // last one. The hidden ones are shown again by "-" on the row below.
                    Control bt_mais_0 = CloneControl(bt_mais, "bt_mais_" + j2, "", bt_mais.Location.Y + j2 * 25, j2 == mesa_.mesaEleitores.Count-1);
                    bt_mais_0.Click += new EventHandler(bt_mais_Click);
                }
            }
        }

        /// <summary>
        /// Writes the editor fields into the table with the given ID, or adds a new table with that
        /// ID when none exists, and marks the data as unsaved. The voter ranges are rebuilt from
        /// the cloned rows that are visible and have a start value.
        /// </summary>
        private bool savemesa(String concelho, String freguesia, String mesa)
        {
            bool saved = false;

            freguesia freguesia_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper())
                                    .freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());
            mesa mesa_ = freguesia_.mesas.Find(o => o.mesaId.ToUpper() == mesa.ToUpper());

            // A table added by the insert button is already in the parish list, so it takes this
            // branch too.
            if (mesa_ != null)
            {
                mesa_.mesaNome = tb_mesa_n.Text;
                mesa_.mesaLocalizacao = tb_localizacao.Text;
                mesa_.mesaInscritos = tb_inscritos.Text;
                mesa_.mesaNotas = tb_notas.Text;
                mesa_.alterado = true;

                // The combo value has the form DD_CC_FF; for example, 11_05_03 gives CC0 05 and
                // FF0 03. The district part is not stored on the table.
                String[] novaFreguesia = cb_freg_antiga.SelectedValue.ToString().Split('_');
                mesa_.mesaCC0 = novaFreguesia[1];
                mesa_.mesaFF0 = novaFreguesia[2];

                // Ranges are replaced, not merged, so ranges removed with - disappear and every
                // range kept is flagged alterado.
                mesa_.mesaEleitores.Clear();

                foreach (String addedControl in addControls)
                {
                    Control[] instances = tab_edit_mesa.Controls.Find(addedControl, true);
                    if (instances.Length != 0)
                    {
                        if (instances[0].Visible)
                        {
                            // Only start boxes drive the loop. The matching end box is found by
                            // swapping _inicio_ for _fim_ in the name, so tb_eleitores_inicio_2
                            // pairs with tb_eleitores_fim_2. A row with a start but no end is kept
                            // with an empty end.
                            if(instances[0].Name.StartsWith("tb_eleitores_inicio_"))
                            {
                                if(instances[0].Text.Length > 0)
                                {
                                    Control instancesFim = tab_edit_mesa.Controls.Find(addedControl.Replace("_inicio_", "_fim_"), true)[0];

                                    eleitor eleitorI = new eleitor();
                                    eleitorI.inicio = instances[0].Text;
                                    eleitorI.fim = instancesFim.Text;
                                    eleitorI.alterado = true;

                                    mesa_.mesaEleitores.Add(eleitorI);
                                }
                            }
                        }
                    }
                }

                saved = true;
            }
            else
            {
                // Only the fields shown on the editor are set here; the new table gets no DESC
                // value and no member list.
                mesa mesaNova = new mesa();
                eleitores mesaEleitoresLista = new eleitores();

                mesaNova.mesaId = mesa;
                mesaNova.mesaNome = tb_mesa_n.Text;
                mesaNova.mesaLocalizacao = tb_localizacao.Text;
                mesaNova.mesaInscritos = tb_inscritos.Text;
                mesaNova.mesaNotas = tb_notas.Text;
                mesaNova.alterado = true;

                String[] novaFreguesia = cb_freg_antiga.SelectedValue.ToString().Split('_');
                mesaNova.mesaCC0 = novaFreguesia[1];
                mesaNova.mesaFF0 = novaFreguesia[2];

                foreach (String addedControl in addControls)
                {
                    Control[] instances = tab_edit_mesa.Controls.Find(addedControl, true);
                    if (instances.Length != 0)
                    {
                        if (instances[0].Visible)
                        {
                            if (instances[0].Name.StartsWith("tb_eleitores_inicio_"))
                            {
                                if (instances[0].Text.Length > 0)
                                {
                                    Control instancesFim = tab_edit_mesa.Controls.Find(addedControl.Replace("_inicio_", "_fim_"), true)[0];

                                    eleitor eleitorNovo = new eleitor();
                                    eleitorNovo.inicio = instances[0].Text;
                                    eleitorNovo.fim = instancesFim.Text;
                                    eleitorNovo.alterado = true;

                                    mesaEleitoresLista.Add(eleitorNovo);
                                }
                            }
                        }
                    }
                }

                mesaNova.mesaEleitores = mesaEleitoresLista;

                freguesia_.mesas.Add(mesaNova);
                saved = true;
            }

            // pb_xml_gravar turning maroon is the unsaved-changes flag that Form_Closing and the
            // district switch check.
            pb_xml_gravar.BackColor = Color.Maroon;

            return saved;
        }

        /// <summary>
        /// Deletes a table softly. It stays in the parish list with apagado set, is hidden from the
        /// list and the reports, and is still written to the file with APAGADO True.
        /// </summary>
        private void delmesa(String concelho, String freguesia, String mesa)
        {
            freguesia freguesia_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper()).freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());
            mesa mesa_del = freguesia_.mesas.Find(o => o.mesaId.ToUpper() == mesa.ToUpper());
            if (mesa_del != null)
            {
                mesa_del.apagado = true;
                pb_xml_gravar.BackColor = Color.Maroon;
            }
        }

        /// <summary>
        /// Copies a template control through ControlFactory.CloneCtrl, keeps its X, moves it to the
        /// given Y and adds it to the table editor tab. Recording the name in addControls is what
        /// lets savemesa read the row and lets the exit handlers remove it.
        /// </summary>
        private Control CloneControl(Control ctr_base, String ctr_nome, String ctr_text, int ctr_LocY, bool ctr_visivel)
        {
            Control ctr_novo = ControlFactory.CloneCtrl(ctr_base);
            ctr_novo.Name = ctr_nome;
            ctr_novo.Text = ctr_text;
            ctr_novo.Location = new Point(ctr_novo.Location.X, ctr_LocY);
            ctr_novo.Visible = ctr_visivel;

            this.tab_edit_mesa.Controls.Add(ctr_novo);
            this.addControls.Add(ctr_nome);

            return ctr_novo;
        }

        /// <summary>
        /// Removes a voter-range row: it hides and empties the row's boxes so savemesa skips them,
        /// and hides the button itself. When this row showed the + button, the + moves to the row
        /// above. Example: with rows 0 to 2 and + on row 2, clicking - on row 2 hides that row and
        /// shows bt_mais_1.
        /// </summary>
        private void bt_menos_Click(object sender, EventArgs e)
        {
            Control obj = (Control)sender;

            obj.Visible = false;

            // bt_menos_ is nine characters long, so the rest of the name is the row index;
            // bt_menos_3 gives 3.
            String objId = obj.Name.Substring(9); // "bt_menos_X"
            Control[] tb_eleitoresIn = tab_edit_mesa.Controls.Find("tb_eleitores_inicio_" + objId, true);
            tb_eleitoresIn[0].Visible = false;
            tb_eleitoresIn[0].Text = "";

            Control[] tb_eleitoresFin = tab_edit_mesa.Controls.Find("tb_eleitores_fim_" + objId, true);
            tb_eleitoresFin[0].Visible = false;
            tb_eleitoresFin[0].Text = "";

            Control[] bt_mais1 = tab_edit_mesa.Controls.Find("bt_mais_" + objId, true);

            if (bt_mais1.Length != 0 && bt_mais1[0].Visible)
            {
                bt_mais1[0].Visible = false;

                // Gives the index of the row above. Row 0 has none above it, so for row 0 this
                // step is skipped.
                int j2 = (int.Parse(objId) - 1);
                if (j2 >= 0)
                {
                    Control[] bt_mais2 = tab_edit_mesa.Controls.Find("bt_mais_" + j2, true);

                    if (bt_mais2.Length != 0 && !bt_mais2[0].Visible)
                    {
                        bt_mais2[0].Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the row after the clicked one, using the index after bt_mais_ (eight characters)
        /// plus one. A row hidden earlier by - is shown again with its buttons; otherwise new
        /// controls are cloned 25 pixels per index below the templates. Example: bt_mais_1 creates
        /// row 2 at the template Y plus 50.
        /// </summary>
        private void bt_mais_Click(object sender, EventArgs e)
        {
            Control obj = (Control)sender;

            int InstId = int.Parse(obj.Name.Substring(8)) + 1; //"bt_mais_X"

            // se existir algum item já criado, mostra esse
            Control[] instancesIn = tab_edit_mesa.Controls.Find("tb_eleitores_inicio_" + InstId, true);
            Control[] instancesFim = tab_edit_mesa.Controls.Find("tb_eleitores_fim_" + InstId, true);
            if (instancesIn.Length != 0)
            {
                instancesIn[0].Visible = true;
                instancesFim[0].Visible = true;

                Control[] bt_Menos = tab_edit_mesa.Controls.Find("bt_menos_" + InstId, true);
                bt_Menos[0].Visible = true;

                Control[] bt_Mais = tab_edit_mesa.Controls.Find("bt_mais_" + InstId, true);
                // The row shown again becomes the last one, so it takes over the + button.
                bt_Mais[0].Visible = true;
            }
            // caso contrário, cria novo item
            else
            {
                CloneControl(tb_eleitores_inicio, "tb_eleitores_inicio_" + InstId, "", tb_eleitores_inicio.Location.Y + InstId * 25, true);
                CloneControl(tb_eleitores_fim, "tb_eleitores_fim_" + InstId, "", tb_eleitores_fim.Location.Y + InstId * 25, true);
                
                Control bt_menos_0 = CloneControl(bt_menos, "bt_menos_" + InstId, "", bt_menos.Location.Y + InstId * 25, true);
                bt_menos_0.Click += new EventHandler(bt_menos_Click);

                Control bt_mais_0 = CloneControl(bt_mais, "bt_mais_" + InstId, "", bt_mais.Location.Y + InstId * 25, true);
                bt_mais_0.Click += new EventHandler(bt_mais_Click);
            }

            // this button is now hidden
            obj.Visible = false;
        }



        /// <summary>
        /// Opens the editor for the selected table, reading its ID from the hidden column 6. With
        /// no selection, the message depends on whether the list has any rows at all.
        /// </summary>
        private void bt_editar_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null)
            {
                String selectConc = cmbConcelho.SelectedItem.ToString();
                String selectFreg = cmbFreguesia.SelectedItem.ToString();
                if (lv_mesas.SelectedItems.Count > 0)
                {
                    String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;

                    editmesa(selectConc, selectFreg, selectMesa);
                }
                else
                {
                    if(lv_mesas.Items.Count > 0)
                        MessageBox.Show("Precisa de seleccionar a mesa a editar");
                    else
                        MessageBox.Show("Precisa de escolher concelho / freguesia");
                }
            }
            else
            {
                MessageBox.Show("Precisa de escolher concelho / freguesia");
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected table softly and rebuilds the list, where
        /// that table no longer appears.
        /// </summary>
        private void bt_apagar_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null)
            {
                String selectConc = cmbConcelho.SelectedItem.ToString();
                String selectFreg = cmbFreguesia.SelectedItem.ToString();
                if (lv_mesas.SelectedItems.Count > 0)
                {
                    String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;
                    DialogResult deleteQuestion = MessageBox.Show("Deseja mesmo apagar esta mesa?", "Apagar Mesa", MessageBoxButtons.YesNo);
                    if(deleteQuestion == DialogResult.Yes)
                    {
                        /* marca a mesa como apagada */
                        delmesa(selectConc, selectFreg, selectMesa);
                        /* carrega tabela novamente de novo */
                        lv_mesas.Items.Clear();
                        // getmesas clears and refills both lists, so the deleted table and its
                        // members vanish from view.
                        getmesas(selectConc, selectFreg);
                    }
                }
                else
                {
                    if (lv_mesas.Items.Count > 0)
                        MessageBox.Show("Precisa de seleccionar a mesa a apagar");
                    else
                        MessageBox.Show("Precisa de escolher concelho / freguesia");
                }
            }
            else
            {
                MessageBox.Show("Precisa de escolher concelho / freguesia");
            }
        }

        /// <summary>
        /// Creates the table in the parish list before the editor opens, so editmesa and then
        /// savemesa find it by its new negative ID. It starts with one empty voter range, which
        /// gives the editor one empty row.
        /// </summary>
        private void bt_inserir_mesa_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null) {
                String selectConc = cmbConcelho.SelectedItem.ToString();
                String selectFreg = cmbFreguesia.SelectedItem.ToString();

                // Each insert takes the next ID below the lowest seen, for example -6 and then -7.
                newMesaID--;
                String newMesaID2 = newMesaID.ToString();

                freguesia freguesia_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == selectConc.ToUpper()).freguesias.Find(o => o.freguesiaNome.ToUpper() == selectFreg.ToUpper());

                mesa nova_mesa = new mesa();
                eleitores eleitoresLista = new eleitores();

                nova_mesa.mesaId = newMesaID2;

                eleitor eleitorI = new eleitor();

                eleitoresLista.Add(eleitorI);
                nova_mesa.mesaEleitores = eleitoresLista;

                freguesia_.mesas.Add(nova_mesa);

                editmesa(selectConc, selectFreg, newMesaID2);
            }
            else
            {
                MessageBox.Show("Precisa de escolher concelho / freguesia");
            }
        }

        /// <summary>
        /// Saves the edited table into the parish chosen in the combos on the first tab. It then
        /// removes the cloned rows, returns to the first tab and reloads the table list.
        /// </summary>
        private void bt_gravar_ed_mesa_Click(object sender, EventArgs e)
        {
            String selectConc = cmbConcelho.SelectedItem.ToString();
            String selectFreg = cmbFreguesia.SelectedItem.ToString();
            String mesaId = tb_mesa_id.Text;

            if (savemesa(selectConc, selectFreg, mesaId))
            {
                limpa_Controls_editMesa(addControls);
                addControls.Clear();

                tabControl1.SelectedTab = tab_inicio;
                lv_mesas.Items.Clear();
                getmesas(selectConc, selectFreg);
            }
            else
            {
                MessageBox.Show("Informação não guardada.");
            }
        }

        /// <summary>
        /// Leaves the editor without touching the data; only the cloned rows are removed.
        /// </summary>
        private void bt_sair_ed_mesa_Click(object sender, EventArgs e)
        {
            limpa_Controls_editMesa(addControls);
            addControls.Clear();

            tabControl1.SelectedTab = tab_inicio;
        }

        /// <summary>
        /// Removes and disposes every cloned control named in the list. Each name must still exist
        /// on the table editor tab, or indexing the empty search result throws. Dispose also takes
        /// a control off its parent's collection.
        /// </summary>
        private void limpa_Controls_editMesa(List<String> lst)
        {
            foreach (String addedControl in lst)
            {
                Control[] instances = tab_edit_mesa.Controls.Find(addedControl, true);
                this.Controls.Remove(instances[0]);
                instances[0].Dispose();
            }

            lst.Clear();
        }

        /// <summary>
        /// Writes the whole in-memory data to a new XML document with root DADOS and the sections
        /// CARGOS, FREGUESIAS, ELEICAO and DD, the same layout loadXmlOnStart reads. It then
        /// overwrites filepath plus fileName and marks the data as saved. A data file must have
        /// been loaded first, so that fileName names it.
        /// </summary>
        private void btnSaveXml_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);

            XmlElement rootNode = xmlDoc.CreateElement("DADOS");
            xmlDoc.AppendChild(rootNode);

            save_cargos2Xml(xmlDoc, rootNode);
            save_fregsNovas2Xml(xmlDoc, rootNode);
            save_eleicao2Xml(xmlDoc, rootNode);
            save_mesas2Xml(xmlDoc, rootNode);

            String pathF = filepath + "\\" + fileName;
            xmlDoc.Save(pathF);
            pb_xml_gravar.BackColor = Color.LimeGreen;
            MessageBox.Show("Ficheiro XML Gravado");
        }

        /// <summary>
        /// Produces the same output as the save button, without the confirmation message.
        /// Form_Closing and the district switch call it.
        /// </summary>
        private void saveXmlOnExit()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);

            XmlElement rootNode = xmlDoc.CreateElement("DADOS");
            xmlDoc.AppendChild(rootNode);

            save_cargos2Xml(xmlDoc, rootNode);
            save_fregsNovas2Xml(xmlDoc, rootNode);
            save_eleicao2Xml(xmlDoc, rootNode);
            save_mesas2Xml(xmlDoc, rootNode);

            String pathF = filepath + "\\" + fileName;
            xmlDoc.Save(pathF);

            pb_xml_gravar.BackColor = Color.LimeGreen;
        }

        /// <summary>
        /// Writes CARGOS only when there are positions, and returns the same document it was given.
        /// </summary>
        private XmlDocument save_cargos2Xml(XmlDocument xmlDoc, XmlElement rootNode)
        {
            if (cargosList != null && cargosList.Count > 0)
            {
                XmlElement cargosNode = xmlDoc.CreateElement("CARGOS");
                rootNode.AppendChild(cargosNode);

                foreach (cargo cargo in cargosList)
                {
                    XmlElement cargoNode = xmlDoc.CreateElement("CARGODESC");
                    cargoNode.SetAttribute("ID", cargo.id);
                    cargoNode.SetAttribute("NOME", cargo.nome);

                    cargosNode.AppendChild(cargoNode);
                }
            }

            return xmlDoc;
        }

        /// <summary>
        /// Writes each current parish as FREG9 with its old parishes as FREG0 children. Duplicates
        /// were merged into one entry on load, so each is written once. DDCCFF0 is not stored; it
        /// is rebuilt from DD, CC0 and FF0 when the file is read.
        /// </summary>
        private XmlDocument save_fregsNovas2Xml(XmlDocument xmlDoc, XmlElement rootNode)
        {
            if (fregsNovasList != null && fregsNovasList.Count > 0)
            {
                XmlElement fregsNode = xmlDoc.CreateElement("FREGUESIAS");
                rootNode.AppendChild(fregsNode);

                foreach (freg_nova fregNova in fregsNovasList)
                {
                    XmlElement fregNode = xmlDoc.CreateElement("FREG9");
                    fregNode.SetAttribute("ID", fregNova.Id9);
                    fregNode.SetAttribute("FF9", fregNova.FF9);
                    fregNode.SetAttribute("CC9", fregNova.CC9);
                    fregNode.SetAttribute("DD", fregNova.DD9);
                    fregNode.SetAttribute("NOME9", fregNova.Nome9);

                    fregsNode.AppendChild(fregNode);

                    foreach (freg_antiga fregAntiga in fregNova.fregs_antigas)
                    {
                        XmlElement fregAntigaNode = xmlDoc.CreateElement("FREG0");
                        fregAntigaNode.SetAttribute("ID", fregAntiga.Id0);
                        fregAntigaNode.SetAttribute("FF0", fregAntiga.FF0);
                        fregAntigaNode.SetAttribute("CC0", fregAntiga.CC0);
                        fregAntigaNode.SetAttribute("DD", fregAntiga.DD0);
                        fregAntigaNode.SetAttribute("NOME0", fregAntiga.Nome0);

                        fregNode.AppendChild(fregAntigaNode);
                    }
                }
            }

            return xmlDoc;
        }

        /// <summary>
        /// eleicao_ is created together with the form, so an ELEICAO element is always written,
        /// holding whatever id and name the last load left.
        /// </summary>
        private XmlDocument save_eleicao2Xml(XmlDocument xmlDoc, XmlElement rootNode)
        {
            if (eleicao_ != null)
            {
                XmlElement EleicaoNode = xmlDoc.CreateElement("ELEICAO");
                EleicaoNode.SetAttribute("ID", eleicao_.id);
                EleicaoNode.SetAttribute("NOME", eleicao_.nome);

                rootNode.AppendChild(EleicaoNode);
            }

            return xmlDoc;
        }

        /// <summary>
        /// Writes the district tree as one DD element with CC, FF and MESA levels below it. Deleted
        /// tables stay in the file with APAGADO True, while deleted members are left out, so every
        /// member read back is present.
        /// </summary>
        private XmlDocument save_mesas2Xml(XmlDocument xmlDoc, XmlElement rootNode)
        {
            if (distritoXml != null)
            {
                XmlElement districtsNode = xmlDoc.CreateElement("DD");
                districtsNode.SetAttribute("ID", distritoXml.distritoId);
                districtsNode.SetAttribute("NOME", distritoXml.distritoNome);

                rootNode.AppendChild(districtsNode);

                for (int i = 0; i < distritoXml.concelhos.Count; i++)
                {
                    XmlElement concelhosNode = xmlDoc.CreateElement("CC");
                    concelhosNode.SetAttribute("ID", distritoXml.concelhos[i].concelhoId);
                    concelhosNode.SetAttribute("NOME", distritoXml.concelhos[i].concelhoNome);

                    districtsNode.AppendChild(concelhosNode);

                    for (int j = 0; j < distritoXml.concelhos[i].freguesias.Count; j++)
                    {
                        XmlElement freguesiasNode = xmlDoc.CreateElement("FF");
                        freguesiasNode.SetAttribute("ID", distritoXml.concelhos[i].freguesias[j].freguesiaId);
                        freguesiasNode.SetAttribute("NOME", distritoXml.concelhos[i].freguesias[j].freguesiaNome);

                        concelhosNode.AppendChild(freguesiasNode);

                        for (int k = 0; k < distritoXml.concelhos[i].freguesias[j].mesas.Count; k++)
                        {
                            XmlElement mesasNode = xmlDoc.CreateElement("MESA");
                            mesasNode.SetAttribute("ID", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaId);
                            mesasNode.SetAttribute("NOME", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaNome);
                            mesasNode.SetAttribute("DESC", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaDesc);
                            mesasNode.SetAttribute("LOCALIZACAO", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaLocalizacao);
                            mesasNode.SetAttribute("INSCRITOS", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaInscritos);
                            mesasNode.SetAttribute("NOTAS", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaNotas);
                            mesasNode.SetAttribute("ALTERADO", distritoXml.concelhos[i].freguesias[j].mesas[k].alterado.ToString());
                            mesasNode.SetAttribute("APAGADO", distritoXml.concelhos[i].freguesias[j].mesas[k].apagado.ToString());

                            // ToString is called on CC0 and FF0, so every table must have them
                            // set. Loaded tables read them from the file, and edited or new ones
                            // take them from the old-parish combo.
                            mesasNode.SetAttribute("CC0", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaCC0.ToString());
                            mesasNode.SetAttribute("FF0", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaFF0.ToString());

                            freguesiasNode.AppendChild(mesasNode);

                            if (distritoXml.concelhos[i].freguesias[j].mesas[k].mesaEleitores != null)
                            {
                                for (int kItem = 0; kItem < distritoXml.concelhos[i].freguesias[j].mesas[k].mesaEleitores.Count; kItem++)
                                {
                                    XmlElement eleitoresNode = xmlDoc.CreateElement("ELEITORES");
                                    eleitoresNode.SetAttribute("ID", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaEleitores[kItem].id);
                                    eleitoresNode.SetAttribute("INICIO", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaEleitores[kItem].inicio);
                                    eleitoresNode.SetAttribute("FIM", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaEleitores[kItem].fim);
                                    eleitoresNode.SetAttribute("ALTERADO", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaEleitores[kItem].alterado.ToString());

                                    mesasNode.AppendChild(eleitoresNode);
                                }
                            }

                            if (distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros != null)
                            {
                                for (int kItem = 0; kItem < distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros.Count; kItem++)
                                {
                                    if (distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].apagado == false)
                                    {
                                        XmlElement membrosNode = xmlDoc.CreateElement("MEMBROS");
                                        membrosNode.SetAttribute("ID", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].id);
                                        membrosNode.SetAttribute("CARGO", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].cargo);
                                        membrosNode.SetAttribute("NOME", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].nome);
                                        membrosNode.SetAttribute("ELEITORN", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].eleitorN);
                                        membrosNode.SetAttribute("CPOSTAL", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].cpostal);
                                        membrosNode.SetAttribute("MORADA", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].morada);
                                        membrosNode.SetAttribute("LOCALIDADE", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].localidade);
                                        membrosNode.SetAttribute("TELEFONE", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].telefone);
                                        membrosNode.SetAttribute("NC", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].contribuinteN);
                                        membrosNode.SetAttribute("NIB", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].nib);

                                        membrosNode.SetAttribute("ALTERADO", distritoXml.concelhos[i].freguesias[j].mesas[k].mesaMembros[kItem].alterado.ToString());

                                        mesasNode.AppendChild(membrosNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return xmlDoc;
        }



        /// <summary>
        /// Deletes a member softly by ID, so the member is dropped at the next save. The chain of
        /// lookups throws on null if the concelho, parish or table is not found.
        /// </summary>
        private void delmembro(String concelho, String freguesia, String mesa, String membro)
        {
            membro membro_del = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper())
                                                    .freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper())
                                                    .mesas.Find(o => o.mesaId.ToUpper() == mesa.ToUpper())
                                                    .mesaMembros.Find(o => o.id.ToUpper() == membro.ToUpper());
            if (membro_del != null)
            {
                membro_del.apagado = true;
                pb_xml_gravar.BackColor = Color.Maroon;
            }
        }
        /// <summary>
        /// Opens the member editor for one member of a table, found by ID, and fills the fields
        /// from it. When no member has that ID, the header labels change but the fields keep what
        /// they last showed.
        /// </summary>
        private void editmembro(String concelho, String freguesia, String mesa, String membro)
        {
            mesa mesa_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper())
                                    .freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper())
                                    .mesas.Find(o => o.mesaId.ToUpper() == mesa.ToUpper());

            membro membro_ = mesa_.mesaMembros.Find(o => o.id.ToUpper() == membro.ToUpper());

            tabControl1.SelectedTab = tab_edit_membros;

            lb_concM_txt.Text = concelho;
            lb_fregM_txt.Text = freguesia;
            lb_mesaM_txt.Text = mesa_.mesaNome;

            if (membro_ != null)
            {
                cargo cTemp = cargosList.Find(o => o.id == membro_.cargo);
                if(cTemp != null)
                {
                    // The position is selected by its displayed name. If the member's cargo id is
                    // not in cargosList, the combo keeps its current selection.
                    int index = cb_cargos.FindStringExact(cTemp.nome);
                    if (membro_.cargo != null && membro_.cargo.Length > 0)
                    {
                        cb_cargos.SelectedIndex = index;
                    }
                }
                tb_nome_membro.Text = membro_.nome;
                tb_eleitorN.Text = membro_.eleitorN;
                tb_morada.Text = membro_.morada;
                tb_cpostal.Text = membro_.cpostal;
                tb_localidade_membro.Text = membro_.localidade;
                tb_telefone.Text = membro_.telefone;
                tb_contribN.Text = membro_.contribuinteN;
                tb_nib.Text = membro_.nib;
                tb_membro_id.Text = membro_.id;
            }
        }

        /// <summary>
        /// Stores the editor fields in the member with the given ID, or creates a member with the
        /// next negative ID when none matches, then marks the data as unsaved. An empty name saves
        /// nothing and returns false, which the save button reports.
        /// </summary>
        private bool savemembro(String concelho, String freguesia, String mesa, String membro)
        {
            bool saved = false;
            mesa mesa_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper())
                                    .freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper())
                                    .mesas.Find(o => o.mesaId.ToUpper() == mesa.ToUpper());
            membro membro_ = mesa_.mesaMembros.Find(o => o.id.ToUpper() == membro.ToUpper());

            if (tb_nome_membro.Text.Length > 0)
            {
                if (membro_ != null)
                {
                    membro_.nome = tb_nome_membro.Text;
                    membro_.eleitorN = tb_eleitorN.Text;
                    membro_.morada = tb_morada.Text;
                    membro_.cpostal = tb_cpostal.Text;
                    membro_.localidade = tb_localidade_membro.Text;
                    membro_.telefone = tb_telefone.Text;
                    membro_.contribuinteN = tb_contribN.Text;
                    membro_.nib = tb_nib.Text;

                    // SelectedValue is the cargo id, because cb_cargos uses id as its ValueMember.
                    membro_.cargo = cb_cargos.SelectedValue.ToString();

                    membro_.alterado = true;

                    saved = true;
                }
                else
                {
                    if(mesa_.mesaMembros == null)
                    {
                        mesa_.mesaMembros = new membros();
                    }

                    membro m = new membro();
                    newMembroID--;
                    m.id = newMembroID.ToString();
                    m.nome = tb_nome_membro.Text;
                    m.eleitorN = tb_eleitorN.Text;
                    m.morada = tb_morada.Text;
                    m.cpostal = tb_cpostal.Text;
                    m.localidade = tb_localidade_membro.Text;
                    m.telefone = tb_telefone.Text;
                    m.contribuinteN = tb_contribN.Text;
                    m.nib = tb_nib.Text;

                    m.cargo = cb_cargos.SelectedValue.ToString();

                    m.alterado = true;

                    // The new ID goes back into the hidden box, so a later save from the same
                    // editor updates this member instead of adding another one.
                    tb_membro_id.Text = newMembroID.ToString();

                    mesa_.mesaMembros.Add(m);

                    saved = true;
                }

                pb_xml_gravar.BackColor = Color.Maroon;
            }

            return saved;
        }

        /// <summary>
        /// Adds an empty member with the next negative ID and the position shown in cb_cargos to the
        /// selected table, then opens the editor. If the user leaves without a name, the cancel
        /// button soft-deletes this member.
        /// </summary>
        private void bt_inserir_membros_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null)
            {
                if (lv_mesas.SelectedItems.Count > 0)
                {
                    String selectConc = cmbConcelho.SelectedItem.ToString();
                    String selectFreg = cmbFreguesia.SelectedItem.ToString();
                    String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;

                    newMembroID--;
                    String newMembroID2 = newMembroID.ToString();

                    mesa mesa_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == selectConc.ToUpper())
                                    .freguesias.Find(o => o.freguesiaNome.ToUpper() == selectFreg.ToUpper())
                                    .mesas.Find(o => o.mesaId.ToUpper() == selectMesa.ToUpper());

                    membros mesaMembros = mesa_.mesaMembros;

                    // Tables created in this session have no member list yet; a new one is made
                    // here and attached to the table below.
                    if(mesa_.mesaMembros == null)
                    {
                        mesaMembros = new membros();
                    }

                    membro newMembro = new membro();
                    newMembro.id = newMembroID2;
                    // The new member takes whatever position the combo shows at this moment, and
                    // editmembro then selects that same position again.
                    newMembro.cargo = cb_cargos.SelectedValue.ToString();

                    mesaMembros.Add(newMembro);
                    mesa_.mesaMembros = mesaMembros;

                    editmembro(selectConc, selectFreg, selectMesa, newMembroID2);
                }
                else
                {
                    if (lv_mesas.Items.Count > 0)
                        MessageBox.Show("Precisa de seleccionar a mesa");
                    else
                        MessageBox.Show("Precisa de escolher concelho / freguesia");
                }
            }
            else
            {
                MessageBox.Show("Precisa de escolher concelho / freguesia");
            }
        }

        /// <summary>
        /// Opens the editor for the selected member. Both a table and a member must be selected,
        /// and the member ID comes from the hidden first column.
        /// </summary>
        private void bt_editar_membros_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null)
            {
                if (lv_mesas.SelectedItems.Count > 0 && lv_membros.SelectedItems.Count > 0)
                {
                    String selectConc = cmbConcelho.SelectedItem.ToString();
                    String selectFreg = cmbFreguesia.SelectedItem.ToString();
                    String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;
                    String selectMembro = lv_membros.SelectedItems[0].SubItems[0].Text;

                    editmembro(selectConc, selectFreg, selectMesa, selectMembro);
                }
                else
                {
                    MessageBox.Show("Precisa de seleccionar a mesa / membro");
                }
            }
            else
            {
                MessageBox.Show("Precisa de escolher concelho / freguesia");
            }
        }
        
        /// <summary>
        /// Asks for confirmation, deletes the selected member softly and rebuilds the member list.
        /// </summary>
        private void bt_apagar_membros_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null)
            {
                if (lv_mesas.SelectedItems.Count > 0 && lv_membros.SelectedItems.Count > 0)
                {
                    String selectConc = cmbConcelho.SelectedItem.ToString();
                    String selectFreg = cmbFreguesia.SelectedItem.ToString();
                    String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;

                    if (lv_membros.SelectedItems.Count > 0)
                    {
                        String selectMembro = lv_membros.SelectedItems[0].SubItems[0].Text;
                        DialogResult deleteQuestion = MessageBox.Show("Deseja mesmo apagar este membro?", "Apagar Membro", MessageBoxButtons.YesNo);
                        if (deleteQuestion == DialogResult.Yes)
                        {
                            /* marca o membro como apagado */
                            delmembro(selectConc, selectFreg, selectMesa, selectMembro);
                            /* carrega tabela novamente de novo */
                            lv_membros.Items.Clear();
                            getmembros(selectConc, selectFreg, selectMesa);
                            pb_xml_gravar.BackColor = Color.Maroon;
                        }
                    }
                    else
                    {
                        if(lv_mesas.Items.Count > 0)
                            MessageBox.Show("Precisa de seleccionar a mesa a apagar");
                        else
                            MessageBox.Show("Precisa de escolher concelho / freguesia");
                    }
                }
                else
                {
                    MessageBox.Show("Precisa de seleccionar a mesa / membro");
                }
            }
            else
            {
                MessageBox.Show("Precisa de escolher concelho / freguesia");
            }
        }
        
        /// <summary>
        /// lv_mesas uses one-click activation, so a single click on a table shows its members in
        /// the list below.
        /// </summary>
        private void lv_mesas_ItemActivate(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null && lv_mesas.SelectedItems.Count > 0)
            {
                String selectConc = cmbConcelho.SelectedItem.ToString();
                String selectFreg = cmbFreguesia.SelectedItem.ToString();
                String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;
                
                getmembros(selectConc, selectFreg, selectMesa);
            }
        }

        /// <summary>
        /// Negative IDs are written to the file on save, so a member read back with a negative ID
        /// and no name is also removed when leaving. int.Parse needs the hidden ID box to hold a
        /// number.
        /// </summary>
        private void bt_sair_ed_membro_Click(object sender, EventArgs e)
        {
            String selectConc = cmbConcelho.SelectedItem.ToString();
            String selectFreg = cmbFreguesia.SelectedItem.ToString();
            String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;

            if (int.Parse(tb_membro_id.Text) < 0 && tb_nome_membro.Text.Length == 0)
            {
                delmembro(selectConc, selectFreg, selectMesa, tb_membro_id.Text);
            }

            // Clears and hides the name search results, so the next member opens without them.
            clb_nomes.Items.Clear();
            clb_nomes.Visible = false;

            tabControl1.SelectedTab = tab_inicio;
        }

        /// <summary>
        /// Saves the member into the table still selected on the first tab, then returns there and
        /// reloads the member list.
        /// </summary>
        private void bt_gravar_ed_membro_Click(object sender, EventArgs e)
        {
            String selectConc = cmbConcelho.SelectedItem.ToString();
            String selectFreg = cmbFreguesia.SelectedItem.ToString();
            String selectMesa = lv_mesas.SelectedItems[0].SubItems[6].Text;
            String selectMembro = tb_membro_id.Text;

            if (savemembro(selectConc, selectFreg, selectMesa, selectMembro))
            {
                clb_nomes.Items.Clear();
                clb_nomes.Visible = false;

                tabControl1.SelectedTab = tab_inicio;
                lv_membros.Items.Clear();
                getmembros(selectConc, selectFreg, selectMesa);
            }
            else
            {
                MessageBox.Show("Informação não guardada.");
            }
        }

        /// <summary>
        /// Searches the names file with the words typed in the name box and lists the matches with
        /// their voter numbers. Nothing happens when no names are loaded or the box is empty.
        /// </summary>
        private void bt_procurar_Click(object sender, EventArgs e)
        {
            if(nomesPesqList.Count > 0 && tb_nome_membro.Text.Length > 0)
            {
                List<membro> nomesEncontrados = procura_nomes(tb_nome_membro.Text);

                clb_nomes.Items.Clear();

                foreach (membro m in nomesEncontrados)
                {
                    ListViewItem item = new ListViewItem();

                    item.Text = m.nome;
                    item.SubItems.Add(m.eleitorN);

                    clb_nomes.Items.Add(item);
                }

                if(nomesEncontrados.Count > 0)
                {
                    clb_nomes.Visible = true;
                }
                else
                {
                    MessageBox.Show("Nome não encontrado");
                }
            }
        }

        /// <summary>
        /// Keeps names that contain every word of the query, in any order, comparing in upper case
        /// without accents. Example: "ana sa" keeps names containing both ANA and SA, so a name
        /// written with SÁ matches too. The query is split on single spaces, so a double space
        /// yields an empty word, which every name contains.
        /// </summary>
        private List<membro> procura_nomes(String nome)
        {
            string[] nomesArray = nome.Split(' ');
            List<membro> nomesLista = nomesPesqList;

            foreach (string nome_ in nomesArray)
            {
                nomesLista = nomesLista.FindAll(
                                o => retira_acentos(o.nome.ToUpper()).Contains(retira_acentos(nome_.ToUpper())));
            }

            return nomesLista;
        }

        /// <summary>
        /// Replaces the upper-case accented vowels listed and Ç with plain letters. Lower-case
        /// letters are not handled, so callers upper-case the text first. Letters not in the list,
        /// such as Ü, stay as they are.
        /// </summary>
        private string retira_acentos(string nome)
        {
            nome = nome.Replace("Ã", "A");
            nome = nome.Replace("Á", "A");
            nome = nome.Replace("Â", "A");
            nome = nome.Replace("À", "A");
            nome = nome.Replace("É", "E");
            nome = nome.Replace("Ê", "E");
            nome = nome.Replace("È", "E");
            nome = nome.Replace("Í", "I");
            nome = nome.Replace("Î", "I");
            nome = nome.Replace("Ì", "I");
            nome = nome.Replace("Õ", "O");
            nome = nome.Replace("Ó", "O");
            nome = nome.Replace("Ô", "O");
            nome = nome.Replace("Ò", "O");
            nome = nome.Replace("Ú", "U");
            nome = nome.Replace("Û", "U");
            nome = nome.Replace("Ù", "U");
            nome = nome.Replace("Ç", "C");

            return nome;
        }

        /// <summary>
        /// Looks up names whose voter number contains the typed text, ignoring case. Unlike the
        /// name search, there is no accent removal, and the whole text is one search term.
        /// </summary>
        private void bt_procurar_eleitorN_Click(object sender, EventArgs e)
        {
            if (nomesPesqList.Count > 0 && tb_eleitorN.Text.Length > 0)
            {
                List<membro> nomesEncontrados = nomesPesqList.FindAll(o => o.eleitorN.ToUpper().Contains(tb_eleitorN.Text.ToUpper()));

                clb_nomes.Items.Clear();

                foreach (membro m in nomesEncontrados)
                {
                    ListViewItem item = new ListViewItem();

                    item.Text = m.nome;
                    item.SubItems.Add(m.eleitorN);

                    clb_nomes.Items.Add(item);
                }

                if (nomesEncontrados.Count > 0)
                {
                    clb_nomes.Visible = true;
                }
                else
                {
                    MessageBox.Show("Eleitor não encontrado");
                }
            }
        }

        /// <summary>
        /// Copies the chosen entry from the names file into the member fields, except the position.
        /// It looks the entry up by voter number when the row has one, otherwise by name, and takes
        /// the first match in the names list.
        /// </summary>
        private void clb_nomes_ItemActivate(object sender, EventArgs e)
        {
            // SubItems[1] is the voter-number column and SubItems[0] is the name.
            String eleitorN = clb_nomes.SelectedItems[0].SubItems[1].Text;
            String eleitorNome = clb_nomes.SelectedItems[0].SubItems[0].Text;
            membro eleitorf = null;

            if(eleitorN != null && eleitorN.Length > 0)
            {
                eleitorf = nomesPesqList.Find(o => o.eleitorN.ToUpper() == eleitorN.ToUpper());
            }
            else if(eleitorNome != null && eleitorNome.Length > 0)
            {
                eleitorf = nomesPesqList.Find(o => o.nome.ToUpper() == eleitorNome.ToUpper());
            }

            if(eleitorf != null)
            {
                tb_nome_membro.Text = eleitorf.nome;
                tb_eleitorN.Text = eleitorf.eleitorN;
                tb_morada.Text = eleitorf.morada;
                tb_cpostal.Text = eleitorf.cpostal;
                tb_localidade_membro.Text = eleitorf.localidade;
                tb_telefone.Text = eleitorf.telefone;
                tb_contribN.Text = eleitorf.contribuinteN;
                tb_nib.Text = eleitorf.nib;
            }
        }


        /// <summary>
        /// Builds the minutes document for one parish from template_ata.docx. It fills the header
        /// placeholders, then replaces the %TABELA% paragraph with one Word table of members per
        /// old parish and a list of positions left empty. Template and output use relative names,
        /// so they resolve against the process's current directory. Nothing is written when the
        /// template is missing, and errors raised while building are shown in a message box.
        /// </summary>
        private void EditDoc(String concelho, String freguesia)
        {
            concelho concelho_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper());
            freguesia freguesia_ = concelho_.freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());

            // Uses an empty string instead of null, so the placeholder is replaced with nothing.
            if (eleicao_.nome == null)
            {
                eleicao_.nome = "";
            }

            // a freeguesia existe?
            if (concelho_ != null && freguesia_ != null)
            {
                // a freguesia tem mesas?
                if (freguesia_.mesas.Count > 0)
                {
                    // The loop stops at the first table with any member, even one marked deleted,
                    // so this is 0 or 1 and only tells whether the parish has members at all.
                    int totalMembros = 0;
                    foreach (mesa mesaF in freguesia_.mesas)
                    {
                        // a mesa tem membros?
                        if(mesaF.mesaMembros != null && mesaF.mesaMembros.Count > 0)
                        {
                            totalMembros++;
                            break;
                        }
                    }

                    if (totalMembros > 0)
                    {
                        // Copy of the positions. Each table starts from a fresh copy and crosses
                        // off the positions its members fill.
                        List<cargo> listaCrg = cargosList.ToList();
                        bool listaCrgExisteNoDoc = false;

                        List<mesa> listaMesa = new List<mesa>();

                        // verifica se existe o template
                        if (File.Exists("template_ata.docx"))
                        {
                            try
                            {
                                using (DocX document = DocX.Load("template_ata.docx"))
                                {
                                    document.ReplaceText("%ELEICAONOME%", eleicao_.nome);
                                    document.ReplaceText("%CONCELHOTITLE%", concelho.ToUpper());
                                    document.ReplaceText("%FREGUESIATITLE%", freguesia.ToUpper());
                                    document.ReplaceText("%CONCELHONOME%", concelho_.concelhoNome);
                                    document.ReplaceText("%FREGUESIANOME%", freguesia_.freguesiaNome);
                                    // With more than one old parish, the old parish name is left
                                    // as a blank line to be filled in.
                                    if(getFregAntigaCount(concelho_.concelhoId, freguesia_.freguesiaId) > 1)
                                    {
                                        document.ReplaceText("%FREGUESIANOME0%", "__________________________________");
                                    }
                                    else
                                    {
                                        document.ReplaceText("%FREGUESIANOME0%", freguesia_.freguesiaNome);
                                    }
                                    // Writes day, month name in the current culture and year, with
                                    // the bars replaced by "de".
                                    document.ReplaceText("%DATA%", DateTime.Now.ToString("dd | MMMM | yyyy").Replace("|", "de"));
                                    document.ReplaceText("%HORA%", DateTime.Now.ToString("HH:mm"));

                                    // Only the first paragraph that holds %TABELA% is used; the
                                    // loop breaks after handling it.
                                    foreach (Paragraph p in document.Paragraphs)
                                    {
                                        if (p.FindAll("%TABELA%").Count > 0)
                                        {
                                            String saveDDCC0FF0 = "";
                                            String saveDDCC0FF02 = "";

                                            int tableRow = 0;

                                            if (freguesia_.mesas.Count > 0)
                                            {
                                                // Ordered by old parish code, then by table name as
                                                // in getmesas, so tables of one old parish come
                                                // together.
                                                listaMesa = freguesia_.mesas.OrderBy(m1 => m1.mesaFF0).ThenBy(m1 => m1.mesaNome.Length).ThenBy(m1 => m1.mesaNome).ToList(); // ordena pela freguesia antiga e pelo nº da mesa
                                            }

                                            Table t1 = null;
                                            // percorre as mesas da freguesia
                                            foreach (mesa mesaD in listaMesa)
                                            {
                                                if (mesaD.apagado == false)
                                                {
                                                    // Tables with no old parish get the current parish's
                                                    // codes. These are written into the model and so
                                                    // reach the next save.
                                                    if (mesaD.mesaFF0 == "" && mesaD.mesaCC0 == "")
                                                    {
                                                        mesaD.mesaFF0 = freguesia_.freguesiaId;
                                                        mesaD.mesaCC0 = concelho_.concelhoId;
                                                    }

                                                    listaCrg = cargosList.ToList();

                                                    // A change of old parish code starts a new Word
                                                    // table: the table built so far goes in before the
                                                    // placeholder paragraph, followed by a bold heading
                                                    // and a new table with a header row. Only tables
                                                    // with members start one, and the comparison uses
                                                    // FF0 alone.
                                                    if (saveDDCC0FF0 != mesaD.mesaFF0 && mesaD.mesaMembros.Count > 0)
                                                    {
                                                        if (t1 != null)
                                                        {
                                                            t1.AutoFit = AutoFit.Contents;
                                                            p.InsertTableBeforeSelf(t1);
                                                        }
                                                        p.InsertParagraphBeforeSelf("\n" + getFregAntigaNome(mesaD.mesaCC0, mesaD.mesaFF0, concelho_.concelhoId, freguesia_.freguesiaId)).Bold();
                                                        t1 = document.AddTable(1, 4);
                                                        t1.Alignment = Alignment.center;
                                                        t1.Rows[0].Cells[0].Paragraphs.First().Append("Mesa").Bold();
                                                        t1.Rows[0].Cells[1].Paragraphs.First().Append("Cargo").Bold();
                                                        t1.Rows[0].Cells[2].Paragraphs.First().Append("Nome").Bold();
                                                        t1.Rows[0].Cells[3].Paragraphs.First().Append("N.º Identif.").Bold();

                                                        // tableRow counts data rows; row 0 is the header
                                                        // row.
                                                        tableRow = 0;
                                                    }

                                                    // verifica quantos membros tem a mesa
                                                    if (mesaD.mesaMembros != null && mesaD.mesaMembros.Count > 0)
                                                    {
                                                        // Sorts the table's own member list by position
                                                        // number and then name, as getmembros does, so the
                                                        // model keeps this order.
                                                        if (mesaD.mesaMembros.Count > 1)
                                                            mesaD.mesaMembros.Sort((m1, m2) =>
                                                            {
                                                                int val = -1;
                                                                if (int.Parse(m1.cargo) > int.Parse(m2.cargo))
                                                                {
                                                                    val = 1;
                                                                }
                                                                else if (m1.cargo == m2.cargo)
                                                                {
                                                                    val = m1.nome.CompareTo(m2.nome);
                                                                }

                                                                return val;
                                                            });

                                                        foreach (membro membroD in mesaD.mesaMembros)
                                                        {
                                                            if (membroD.apagado == false)
                                                            {
                                                                // The row just inserted is read back at index
                                                                // tableRow, so the first member goes to row 1 under
                                                                // the header.
                                                                tableRow++;

                                                                t1.InsertRow();

                                                                t1.Rows[tableRow].Cells[0].Paragraphs.First().Append(mesaD.mesaNome).FontSize(12d).Font(new FontFamily("Calibri"));
                                                                t1.Rows[tableRow].Cells[1].Paragraphs.First().Append(getMembrosCargo(membroD.cargo)).FontSize(12d).Font(new FontFamily("Calibri"));
                                                                t1.Rows[tableRow].Cells[2].Paragraphs.First().Append(membroD.nome).FontSize(12d).Font(new FontFamily("Calibri"));
                                                                t1.Rows[tableRow].Cells[3].Paragraphs.First().Append(membroD.eleitorN).FontSize(12d).Font(new FontFamily("Calibri"));

                                                                // Filled positions are crossed off by id, once per
                                                                // member. A second member with the same position
                                                                // finds nothing left to remove.
                                                                int indexListaCrg = listaCrg.FindIndex(o => o.id == membroD.cargo);
                                                                if(indexListaCrg >= 0)
                                                                {
                                                                    listaCrg.RemoveAt(indexListaCrg);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Positions still in the list are reported as empty.
                                                    // They are appended to the placeholder paragraph, so
                                                    // they come after all the tables inserted before it.
                                                    if (listaCrg.Count > 0)
                                                    {
                                                        // nas próximas inserções, não vai ser necessário voltar a colocar "FICARAM POR PREENCHER OS SEGUINTES LUGARES"
                                                        if (!listaCrgExisteNoDoc)
                                                        {
                                                            p.AppendLine("Ficaram por preencher os seguintes lugares: ").FontSize(12d).Font(new FontFamily("Calibri"));
                                                            listaCrgExisteNoDoc = true;
                                                        }

                                                        for (int stdCrg = 0; stdCrg < listaCrg.Count; stdCrg++)
                                                        {
                                                            // The old parish heading repeats only when the code
                                                            // changes from the last table listed here, which is
                                                            // tracked apart from the table grouping.
                                                            if (saveDDCC0FF02 != mesaD.mesaFF0)
                                                            {
                                                                p.AppendLine("\n" + getFregAntigaNome(mesaD.mesaCC0, mesaD.mesaFF0, concelho_.concelhoId, freguesia_.freguesiaId)).FontSize(12d).Font(new FontFamily("Calibri")).Bold();
                                                            }
                                                            p.AppendLine("\t Mesa nº " + mesaD.mesaNome + ", " + listaCrg[stdCrg].nome + "; ").FontSize(12d).Font(new FontFamily("Calibri"));

                                                            saveDDCC0FF02 = mesaD.mesaFF0;
                                                        }

                                                        listaCrg.Clear();
                                                    }
                                                    

                                                    // The group code moves on only for tables with
                                                    // members, matching the condition that started the
                                                    // table.
                                                    if (saveDDCC0FF0 != mesaD.mesaFF0 && mesaD.mesaMembros.Count > 0)
                                                    {
                                                        saveDDCC0FF0 = mesaD.mesaFF0;
                                                    }
                                                }
                                            }

                                            if (t1 != null)
                                            {
                                                t1.AutoFit = AutoFit.Contents;
                                                p.InsertTableBeforeSelf(t1);
                                            }

                                            // Removes the placeholder text, leaving the paragraph
                                            // with the list of empty positions, if there are any.
                                            p.ReplaceText("%TABELA%", "");
                                            p.Alignment = Alignment.left;

                                            break;
                                        }
                                    }

                                    // Builds the file name from the parish name, with spaces
                                    // turned into underscores and commas removed, plus the date
                                    // and time to the minute. Example: parish "Vale, Norte" gives
                                    // ata_Vale_Norte followed by the timestamp.
                                    String saveFileName = "ata_" + freguesia_.freguesiaNome.Replace(" ", "_").Replace(",", "") + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".docx";

                                    document.SaveAs(saveFileName);

                                    MessageBox.Show("Ata criada em: " + filepath + "\\" + saveFileName);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Erro: " + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não existem membros de mesa criados para as mesas desta freguesia");
                    }
                }
                else
                {
                    MessageBox.Show("Não existe informação a exportar");
                }
            }
            else
            {
                MessageBox.Show("Não existe informação a exportar");
            }
        }

        /// <summary>
        /// Needs both combos chosen; the minutes are built for the parish shown there.
        /// </summary>
        private void bt_cria_edital_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null)
            {
                String selectConc = cmbConcelho.SelectedItem.ToString();
                String selectFreg = cmbFreguesia.SelectedItem.ToString();

                EditDoc(selectConc, selectFreg);
            }
            else
            {
                MessageBox.Show("Necessita de escolher a freguesia para a qual pretende criar a ata.");
            }
        }

        /// <summary>
        /// Builds the member list document from template_lista_membros.docx: one bold heading per
        /// old parish and one 8-point paragraph per non-deleted member with all contact fields,
        /// inserted before the %TABELA% paragraph. xlsx is the spreadsheet name from
        /// EditXlsListaMembros, or empty, and only appears in the closing message.
        /// </summary>
        private void EditDocListaMembros(String concelho, String freguesia, String xlsx)
        {
            concelho concelho_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper());
            freguesia freguesia_ = concelho_.freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());

            if (eleicao_.nome == null)
            {
                eleicao_.nome = "";
            }

            // a freeguesia existe?
            if (concelho_ != null && freguesia_ != null)
            {
                // a freguesia tem mesas?
                if (freguesia_.mesas.Count > 0)
                {
                    List<mesa> listaMesa = new List<mesa>();

                    // verifica se existe o template
                    if (File.Exists("template_lista_membros.docx"))
                    {
                        try
                        {
                            using (DocX document = DocX.Load("template_lista_membros.docx"))
                            {
                                document.ReplaceText("%ELEICAONOME%", eleicao_.nome);
                                document.ReplaceText("%CONCELHONOME%", concelho_.concelhoNome);
                                document.ReplaceText("%FREGUESIANOME%", freguesia_.freguesiaNome);
                                document.ReplaceText("%DATA%", DateTime.Now.ToString("dd | MMMM | yyyy").Replace("|", "de"));

                                foreach (Paragraph p in document.Paragraphs)
                                {
                                    if (p.FindAll("%TABELA%").Count > 0)
                                    {
                                        String saveDDCC0FF0 = "";

                                        if (freguesia_.mesas.Count > 0)
                                        {
                                            listaMesa = freguesia_.mesas.OrderBy(m1 => m1.mesaFF0).ThenBy(m1 => m1.mesaNome.Length).ThenBy(m1 => m1.mesaNome).ToList(); // ordena pela freguesia antiga e pelo nº da mesa
                                        }

                                        // percorre as mesas da freguesia
                                        foreach (mesa mesaD in listaMesa)
                                        {
                                            if (mesaD.apagado == false)
                                            {
                                                // A heading is added only when the old parish code
                                                // changes and the table has members; tables without
                                                // members add nothing.
                                                if (saveDDCC0FF0 != mesaD.mesaFF0 && mesaD.mesaMembros.Count > 0)
                                                {
                                                    p.InsertParagraphBeforeSelf("\n" + getFregAntigaNome(mesaD.mesaCC0, mesaD.mesaFF0, concelho_.concelhoId, freguesia_.freguesiaId)).Bold();
                                                }

                                                // verifica quantos membros tem a mesa
                                                if (mesaD.mesaMembros != null && mesaD.mesaMembros.Count > 0)
                                                {
                                                    // Sorts the table's own member list by position
                                                    // number and then name, as getmembros does.
                                                    if (mesaD.mesaMembros.Count > 1)
                                                        mesaD.mesaMembros.Sort((m1, m2) =>
                                                        {
                                                            int val = -1;
                                                            if (int.Parse(m1.cargo) > int.Parse(m2.cargo))
                                                            {
                                                                val = 1;
                                                            }
                                                            else if (m1.cargo == m2.cargo)
                                                            {
                                                                val = m1.nome.CompareTo(m2.nome);
                                                            }

                                                            return val;
                                                        });

                                                    foreach (membro membroD in mesaD.mesaMembros)
                                                    {
                                                        if (membroD.apagado == false)
                                                        {
                                                            // Each style call applies to the text just appended,
                                                            // so labels are bold and values are in Calibri, all
                                                            // at 8 points.
                                                            p.InsertParagraphBeforeSelf("").Append("Mesa: ").FontSize(8d).Bold()
                                                                .Append(mesaD.mesaNome).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append(" Cargo: ").FontSize(8d).Bold().Append(getMembrosCargo(membroD.cargo)).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append("\n")
                                                                .Append("   Nome: ").FontSize(8d).Bold().Append(membroD.nome).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append(" Nº Identif: ").FontSize(8d).Bold().Append(membroD.eleitorN).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append("\n")
                                                                .Append("   Morada: ").FontSize(8d).Bold().Append(membroD.morada).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append(" Local: ").FontSize(8d).Bold().Append(membroD.localidade).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append(" C.Postal: ").FontSize(8d).Bold().Append(membroD.cpostal).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append("\n")
                                                                .Append("   Telef.: ").FontSize(8d).Bold().Append(membroD.telefone).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append(" N.º Contrib: ").FontSize(8d).Bold().Append(membroD.contribuinteN).FontSize(8d).Font(new FontFamily("Calibri"))
                                                                .Append(" NIB: ").FontSize(8d).Bold().Append(membroD.nib).FontSize(8d).Font(new FontFamily("Calibri"));

                                                        }
                                                    }
                                                }

                                                if (saveDDCC0FF0 != mesaD.mesaFF0 && mesaD.mesaMembros.Count > 0)
                                                {
                                                    saveDDCC0FF0 = mesaD.mesaFF0;
                                                }
                                            }
                                        }


                                        p.ReplaceText("%TABELA%", "");
                                        p.Alignment = Alignment.left;

                                        break;
                                    }
                                }

                                String saveFileName = "lista_membros_mesa_" + freguesia_.freguesiaNome.Replace(" ", "_").Replace(",", "") + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".docx";

                                document.SaveAs(saveFileName);

                                String sf = filepath + "\\" + saveFileName;
                                // An empty name means the spreadsheet was not written, so only the
                                // document is listed.
                                if(xlsx != "")
                                {
                                    sf = filepath + "\\" + saveFileName + " e " + filepath + "\\" + xlsx;
                                }
                                MessageBox.Show("Lista de Membros de Mesa criada em: " + sf);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Erro: " + ex.Message);
                        }

                    } // ficheiro nao existe
                }
                else
                {
                    MessageBox.Show("Não existe informação a exportar");
                }
            }
            else
            {
                MessageBox.Show("Não existe informação a exportar");
            }
        }

        /// <summary>
        /// Writes the same member list to an Excel workbook through EPPlus and returns its file
        /// name, or an empty string when nothing was written. Rows 1 to 3 hold the election, a
        /// title and the parish, and row 5 holds the column headers in B to K. Members follow from
        /// row 6, with each old parish name on its own row in column A.
        /// </summary>
        private string EditXlsListaMembros(String concelho, String freguesia)
        {
            String xlsx = "";
            concelho concelho_ = distritoXml.concelhos.Find(o => o.concelhoNome.ToUpper() == concelho.ToUpper());
            freguesia freguesia_ = concelho_.freguesias.Find(o => o.freguesiaNome.ToUpper() == freguesia.ToUpper());

            if (eleicao_.nome == null)
            {
                eleicao_.nome = "";
            }

            // a freeguesia existe?
            if (concelho_ != null && freguesia_ != null)
            {
                // a freguesia tem mesas?
                if (freguesia_.mesas.Count > 0)
                {
                    List<mesa> listaMesa = new List<mesa>();
                    try
                    {
                        // Relative file name, like the documents, built from the parish name and
                        // the time to the minute.
                        var fileXlsx = "lista_membros_mesa_" + freguesia_.freguesiaNome.Replace(" ", "_").Replace(",", "") + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".xlsx";

                        using (ExcelPackage p = new ExcelPackage(new FileInfo(fileXlsx)))
                        {
                            p.Workbook.Worksheets.Add("Membros de Mesa"); // add new worksheet to workbook

                            // 1 base index!!
                            var ws = p.Workbook.Worksheets[1]; // select sheet here
                            ws.Name = "Membros de Mesa"; // Setting Sheet's name
                            ws.Cells.Style.Font.Size = 11f; // Default font size for whole sheet
                            ws.Cells.Style.Font.Name = "Calibri"; // Default Font name for whole sheet

                            ws.Cells[1, 1].Value = eleicao_.nome; // headers - Header text
                            ws.Cells[2, 1].Value = "Lista de Membros de Mesa"; // headers - Sub-Header text
                            ws.Cells[3, 1].Value = freguesia_.freguesiaNome; // headers - Sub-Header text

                            //First add the headers
                            ws.Cells[5, 2].Value = "Mesa";
                            ws.Cells[5, 3].Value = "Cargo";
                            ws.Cells[5, 4].Value = "Nome";
                            ws.Cells[5, 5].Value = "Nº Identif";
                            ws.Cells[5, 6].Value = "Morada";
                            ws.Cells[5, 7].Value = "Local";
                            ws.Cells[5, 8].Value = "C.Postal";
                            ws.Cells[5, 9].Value = "Telef.";
                            ws.Cells[5, 10].Value = "N.º Contrib";
                            ws.Cells[5, 11].Value = "NIB";
                            
                            // Next free row; it grows by one for each heading and each member
                            // written.
                            int rowStart = 6;
                            String saveDDCC0FF0 = "";

                            if (freguesia_.mesas.Count > 0)
                            {
                                listaMesa = freguesia_.mesas.OrderBy(m1 => m1.mesaFF0).ThenBy(m1 => m1.mesaNome.Length).ThenBy(m1 => m1.mesaNome).ToList(); // ordena pela freguesia antiga e pelo nº da mesa
                            }

                            // percorre as mesas da freguesia
                            foreach (mesa mesaD in listaMesa)
                            {
                                if (mesaD.apagado == false)
                                {
                                    // Same grouping as the Word reports: a heading row is written
                                    // when the old parish code changes and the table has members.
                                    if (saveDDCC0FF0 != mesaD.mesaFF0 && mesaD.mesaMembros.Count > 0)
                                    {
                                        ws.Cells[rowStart, 1].Value = getFregAntigaNome(mesaD.mesaCC0, mesaD.mesaFF0, concelho_.concelhoId, freguesia_.freguesiaId);
                                        rowStart++;
                                    }

                                    // verifica quantos membros tem a mesa
                                    if (mesaD.mesaMembros != null && mesaD.mesaMembros.Count > 0)
                                    {
                                        if (mesaD.mesaMembros.Count > 1)
                                            mesaD.mesaMembros.Sort((m1, m2) =>
                                            {
                                                int val = -1;
                                                if (int.Parse(m1.cargo) > int.Parse(m2.cargo))
                                                {
                                                    val = 1;
                                                }
                                                else if (m1.cargo == m2.cargo)
                                                {
                                                    val = m1.nome.CompareTo(m2.nome);
                                                }

                                                return val;
                                            });

                                        foreach (membro membroD in mesaD.mesaMembros)
                                        {
                                            if (membroD.apagado == false)
                                            {
                                                ws.Cells[rowStart, 2].Value = mesaD.mesaNome;
                                                ws.Cells[rowStart, 3].Value = getMembrosCargo(membroD.cargo);
                                                ws.Cells[rowStart, 4].Value = membroD.nome;
                                                ws.Cells[rowStart, 5].Value = membroD.eleitorN;
                                                ws.Cells[rowStart, 6].Value = membroD.morada;
                                                ws.Cells[rowStart, 7].Value = membroD.localidade;
                                                ws.Cells[rowStart, 8].Value = membroD.cpostal;
                                                ws.Cells[rowStart, 9].Value = membroD.telefone;
                                                ws.Cells[rowStart, 10].Value = membroD.contribuinteN;
                                                ws.Cells[rowStart, 11].Value = membroD.nib;

                                                rowStart++;
                                            }
                                        }
                                    }

                                    if (saveDDCC0FF0 != mesaD.mesaFF0 && mesaD.mesaMembros.Count > 0)
                                    {
                                        saveDDCC0FF0 = mesaD.mesaFF0;
                                    }
                                }
                            }

                            // Fits the widths of columns A to K over every row written, up to the
                            // next free row.
                            ws.Cells[1, 1, rowStart, 11].AutoFitColumns();

                            p.Save();
                            // Set only after Save succeeds, so an exception leaves the empty name
                            // for the caller.
                            xlsx = fileXlsx;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Erro: " + ex.Message);
                    }
                }
                else
                {
                    MessageBox.Show("Não existe informação a exportar");
                }
            }
            else
            {
                MessageBox.Show("Não existe informação a exportar");
            }

            return xlsx;
        }

        /// <summary>
        /// Writes the spreadsheet first so its file name can be listed in the document's message.
        /// The document is built even when the spreadsheet failed.
        /// </summary>
        private void bt_lista_membros_Click(object sender, EventArgs e)
        {
            if (cmbConcelho.SelectedItem != null && cmbFreguesia.SelectedItem != null)
            {
                String fileExcel = EditXlsListaMembros(cmbConcelho.SelectedItem.ToString(), cmbFreguesia.SelectedItem.ToString());
                EditDocListaMembros(cmbConcelho.SelectedItem.ToString(), cmbFreguesia.SelectedItem.ToString(), fileExcel);
            }
            else
            {
                MessageBox.Show("Necessita de escolher a freguesia para a qual pretende criar a listagem.");
            }
        }
    }
}
