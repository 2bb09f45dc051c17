/*
 * Each test opens the main window through Window and drives it as a user would: it chooses a
 * municipality and parish, selects tables and members, types into boxes and calls the window's own
 * event handlers by name. It then checks the rows shown, the texts recorded in Messages, the XML
 * written to dd97.xml, or the Word and Excel files written into DocumentsFolder, reading them back
 * with DocumentFormat.OpenXml and EPPlus. Most tests work on parish Norte of Concelho A, whose
 * tables are number 2 (ID -2) and number 10 (ID 1).
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using GestaoMesas.classes;
using OfficeOpenXml;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace GestaoMesas.Tests
{
    /// <summary>
    /// One test for each job of the main window, run through the window's own handlers.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Finds the one MESA element, at any depth, whose ID attribute equals id; Single throws
        /// when there is none or more than one, so a lost or duplicated table fails the test.
        /// </summary>
        private static XElement Table(XDocument file, string id)
        {
            return file.Descendants("MESA").Single(m => (string)m.Attribute("ID") == id);
        }

        /// <summary>
        /// Reduces each lv_membros row to its second and third columns, position and name, as
        /// "Presidente|Ana Reis"; the first column is left out.
        /// </summary>
        private static string[] Members(Window w)
        {
            return w.Rows("lv_membros").Select(r => r[1] + "|" + r[2]).ToArray();
        }

        [Fact]
        public void Start_FillsTheDistrictsAndLoadsTheFirstDistrict()
        {
            using (Window w = new Window())
            {
                // The two districts are listed in this order, the election name heads
                // lb_esconde_tabs, and only the first district's municipality is loaded.
                Assert.Equal(new[] { "Distrito A", "Distrito B" }, w.Get<ComboBox>("cmbDistrito").Items.Cast<distrito_cb>().Select(d => d.distritoNome));
                Assert.Equal("Eleição A", w.Get<Label>("lb_esconde_tabs").Text);
                Assert.Equal(new[] { "Concelho A" }, w.Get<ComboBox>("cmbConcelho").Items.Cast<string>());
                // With no names file passed to Window, pb_xml_nomes is Maroon, while pb_xml_dados,
                // for the loaded data, is LimeGreen.
                Assert.Equal(Color.LimeGreen, w.Get<PictureBox>("pb_xml_dados").BackColor);
                Assert.Equal(Color.Maroon, w.Get<PictureBox>("pb_xml_nomes").BackColor);
            }
        }

        [Fact]
        public void Start_CneFilesReplaceTheDataAndGiveTheNames()
        {
            // The first argument pairs dd98.xml with dados_cne.xml. The window then shows Eleição
            // B and Concelho B, which a default start shows only after the second district is
            // picked, and the names file turns pb_xml_nomes LimeGreen.
            using (Window w = new Window("dd98.xml:dados_cne.xml", "nomes_cne.xml"))
            {
                Assert.Equal("Eleição B", w.Get<Label>("lb_esconde_tabs").Text);
                Assert.Equal(new[] { "Concelho B" }, w.Get<ComboBox>("cmbConcelho").Items.Cast<string>());
                Assert.Equal(Color.LimeGreen, w.Get<PictureBox>("pb_xml_nomes").BackColor);

                // Both name-search buttons are visible on the members tab once a names file is
                // loaded.
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("tab_edit_membros");
                Assert.True(w.Get<PictureBox>("bt_procurar").Visible);
                Assert.True(w.Get<PictureBox>("bt_procurar_eleitorN").Visible);
            }
        }

        [Fact]
        public void SwitchDistrict_SavesTheUnsavedChangesThenLoadsTheChosenDistrict()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("2");
                w.Click("bt_apagar_Click");
                // The deletion leaves changes unsaved, which pb_xml_gravar shows as Maroon.
                Assert.Equal(Color.Maroon, w.Get<PictureBox>("pb_xml_gravar").BackColor);

                // Changing the district is enough to write dd97.xml: the deleted table -2 is still
                // in the file, flagged APAGADO="True", and the second district is shown with its
                // single table 1.
                w.Get<ComboBox>("cmbDistrito").SelectedIndex = 1;

                Assert.Equal("True", (string)Table(Window.Saved("dd97.xml"), "-2").Attribute("APAGADO"));
                Assert.Equal("Eleição B", w.Get<Label>("lb_esconde_tabs").Text);
                Assert.Equal(new[] { "Concelho B" }, w.Get<ComboBox>("cmbConcelho").Items.Cast<string>());
                Assert.Equal(new[] { "1" }, w.Rows("lv_mesas").Select(r => r[0]));
            }
        }

        [Fact]
        public void Browse_ListsParishesByNameAndTheLiveTablesByNumber()
        {
            using (Window w = new Window())
            {
                // Parishes are listed by name, Norte before Zeta.
                Assert.Equal(new[] { "Norte", "Zeta" }, w.Get<ComboBox>("cmbFreguesia").Items.Cast<string>());

                w.Choose("Concelho A", "Norte");
                // A row holds the number, the old parish name, the location, 600 inscritos, empty
                // notes, the ranges each written as "De x até y; ", and the table ID, -2 for table
                // 2.
                Assert.Equal(new[] { "2", "Velha Norte", "Escola A", "600", "", "De 1 até 300; De 301 até 600; ", "-2" }, w.Rows("lv_mesas")[0]);
                // Tables sort by number as numbers: 2 comes before 10, where a text sort would put
                // "10" first; table 10 belongs to Velha Sul.
                Assert.Equal(new[] { "2", "10" }, w.Rows("lv_mesas").Select(r => r[0]));
                Assert.Equal("Velha Sul", w.Rows("lv_mesas")[1][1]);
                Assert.False(w.Get<Label>("lb_alertas_mesas").Visible);

                // Zeta has no old parishes, so its own name is shown, and its table number repeats.
                w.Choose("Concelho A", "Zeta");
                Assert.Equal(new[] { "Zeta", "Zeta" }, w.Rows("lv_mesas").Select(r => r[1]));
                // Two tables with the same number make lb_alertas_mesas visible with this text.
                Assert.True(w.Get<Label>("lb_alertas_mesas").Visible);
                Assert.Equal("Atenção: Mesas Repetidas (Nº)", w.Get<Label>("lb_alertas_mesas").Text);
            }
        }

        [Fact]
        public void TableMembers_AreListedByPositionThenName()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("10");
                Assert.Equal(new[] { "Presidente|Ana Reis", "Secretário|Bruno Dias" }, Members(w));
                // Each position of table 10 is held once, so lb_alertas_cargos is hidden.
                Assert.False(w.Get<Label>("lb_alertas_cargos").Visible);

                w.SelectTable("2");
                // The two Presidents of table 2 are ordered by name, Luís before Rui, and the
                // repeated position makes lb_alertas_cargos visible.
                Assert.Equal(new[] { "Presidente|Luís Lima", "Presidente|Rui Costa" }, Members(w));
                Assert.True(w.Get<Label>("lb_alertas_cargos").Visible);
            }
        }

        [Fact]
        public void AddTable_SavesTheEditorIntoANewTable()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                // Inserting opens tab_edit_mesa with one empty range row, numbered 0, whose "+" is
                // visible; no row 1 exists yet.
                w.Click("bt_inserir_mesa_Click");

                Assert.Same(w.Get<TabPage>("tab_edit_mesa"), w.Get<TabControl>("tabControl1").SelectedTab);
                Assert.Equal("", w.Clone("tb_eleitores_inicio_0").Text);
                Assert.True(w.Clone("bt_mais_0").Visible);
                Assert.Empty(w.Get<TabPage>("tab_edit_mesa").Controls.Find("tb_eleitores_inicio_1", true));

                w.Type("tb_mesa_n", "4");
                w.Type("tb_localizacao", "Escola N");
                w.Type("tb_inscritos", "70");
                w.Type("tb_notas", "Nova");
                // The old parish is chosen by its DD_CC0_FF0 key; 97_01_12 is listed as Velha Sul.
                w.Get<ComboBox>("cb_freg_antiga").SelectedValue = "97_01_12";
                w.Clone("tb_eleitores_inicio_0").Text = "1";
                w.Clone("tb_eleitores_fim_0").Text = "70";
                w.Click("bt_gravar_ed_mesa_Click");

                // Saving returns to tab_inicio, and the new table 4 sorts after table 2, at index
                // 1, with its single range written as "De 1 até 70; ".
                Assert.Same(w.Get<TabPage>("tab_inicio"), w.Get<TabControl>("tabControl1").SelectedTab);
                // The lowest table ID loaded is -2, so the new one is -3.
                Assert.Equal(new[] { "4", "Velha Sul", "Escola N", "70", "Nova", "De 1 até 70; ", "-3" }, w.Rows("lv_mesas")[1]);
                // The cloned range boxes are removed from the editor after saving.
                Assert.Empty(w.Get<TabPage>("tab_edit_mesa").Controls.Find("tb_eleitores_inicio_0", true));
            }
        }

        [Fact]
        public void EditTable_ShowsItsRangesAndWritesBackTheRowsLeft()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("2");
                w.Click("bt_editar_Click");

                // Editing fills the editor from table 2: its old parish key 97_01_11 (Velha Norte)
                // and its second range, 301 to 600, in row 1.
                Assert.Equal("Escola A", w.Get<TextBox>("tb_localizacao").Text);
                Assert.Equal("97_01_11", w.Get<ComboBox>("cb_freg_antiga").SelectedValue);
                Assert.Equal("301", w.Clone("tb_eleitores_inicio_1").Text);
                Assert.Equal("600", w.Clone("tb_eleitores_fim_1").Text);
                // The "+" of row 0 is hidden while another range row follows it.
                Assert.False(w.Clone("bt_mais_0").Visible);

                // "-" on the last row hides it and shows the "+" of the row above, which shows the
                // emptied row again; "+" on that row adds a new one.
                w.Call("bt_menos_Click", w.Clone("bt_menos_1"), System.EventArgs.Empty);
                Assert.True(w.Clone("bt_mais_0").Visible);
                w.Call("bt_mais_Click", w.Clone("bt_mais_0"), System.EventArgs.Empty);
                Assert.Equal("", w.Clone("tb_eleitores_inicio_1").Text);
                w.Clone("tb_eleitores_inicio_1").Text = "301";
                w.Clone("tb_eleitores_fim_1").Text = "650";
                w.Call("bt_mais_Click", w.Clone("bt_mais_1"), System.EventArgs.Empty);
                w.Clone("tb_eleitores_inicio_2").Text = "651";
                w.Clone("tb_eleitores_fim_2").Text = "700";
                w.Type("tb_inscritos", "700");
                w.Get<ComboBox>("cb_freg_antiga").SelectedValue = "97_01_12";
                // Saving writes the three rows left back, along with Velha Sul and 700 inscritos,
                // while the table keeps ID -2 and its place first in the list.
                w.Click("bt_gravar_ed_mesa_Click");

                Assert.Equal(new[] { "2", "Velha Sul", "Escola A", "700", "", "De 1 até 300; De 301 até 650; De 651 até 700; ", "-2" }, w.Rows("lv_mesas")[0]);
            }
        }

        [Fact]
        public void DeleteTable_LeavesTheListButStaysInTheSavedFile()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("10");
                w.Click("bt_apagar_Click");

                // Deleting asks for confirmation with this text, and table 10 then leaves the
                // list.
                Assert.Contains("Deseja mesmo apagar esta mesa?", w.Messages);
                Assert.Equal(new[] { "2" }, w.Rows("lv_mesas").Select(r => r[0]));

                w.Click("btnSaveXml_Click");
                // The saved file still holds the table, whose ID is 1 though its number is 10,
                // with APAGADO="True".
                Assert.Equal("True", (string)Table(Window.Saved("dd97.xml"), "1").Attribute("APAGADO"));
            }
        }

        [Fact]
        public void AddMember_SavesANamedMemberAndDropsAnUnnamedOne()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("10");
                w.Click("bt_inserir_membros_Click");

                Assert.Same(w.Get<TabPage>("tab_edit_membros"), w.Get<TabControl>("tabControl1").SelectedTab);
                // The lowest member ID loaded is -4.
                Assert.Equal("-5", w.Get<TextBox>("tb_membro_id").Text);
                w.Get<ComboBox>("cb_cargos").SelectedValue = "3";
                w.Type("tb_nome_membro", "Carla Nunes");
                w.Type("tb_eleitorN", "105");
                w.Click("bt_gravar_ed_membro_Click");
                // Position id 3 is Escrutinador, and it is listed after Secretário, so members are
                // not ordered alphabetically by position name.
                Assert.Equal(new[] { "Presidente|Ana Reis", "Secretário|Bruno Dias", "Escrutinador|Carla Nunes" }, Members(w));

                w.Click("bt_inserir_membros_Click");
                // A member saved with an empty name is not kept: the window reports "Informação
                // não guardada.", and table 10 still has three members afterwards.
                w.Type("tb_nome_membro", "");
                w.Click("bt_gravar_ed_membro_Click");
                Assert.Contains("Informação não guardada.", w.Messages);
                w.Click("bt_sair_ed_membro_Click");

                w.SelectTable("10");
                Assert.Equal(3, Members(w).Length);
                w.Click("btnSaveXml_Click");
                // In the file, the new member -5 follows the two loaded members, IDs 2 and 1, in
                // that order.
                Assert.Equal(new[] { "2", "1", "-5" }, Table(Window.Saved("dd97.xml"), "1").Elements("MEMBROS").Select(m => (string)m.Attribute("ID")));
            }
        }

        [Fact]
        public void EditMember_ShowsTheMemberAndWritesBackTheChanges()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("10");
                w.SelectMember("Bruno Dias");
                w.Click("bt_editar_membros_Click");

                // The editor shows the member's fields, and cb_cargos displays the name of the
                // stored position id.
                Assert.Equal("Bruno Dias", w.Get<TextBox>("tb_nome_membro").Text);
                Assert.Equal("Rua B", w.Get<TextBox>("tb_morada").Text);
                Assert.Equal("Secretário", w.Get<ComboBox>("cb_cargos").Text);

                w.Type("tb_nome_membro", "Bruno Lopes");
                w.Get<ComboBox>("cb_cargos").SelectedValue = "3";
                w.Click("bt_gravar_ed_membro_Click");

                // The renamed member is listed with the new position, Escrutinador.
                Assert.Equal(new[] { "Presidente|Ana Reis", "Escrutinador|Bruno Lopes" }, Members(w));
            }
        }

        [Fact]
        public void DeleteMember_LeavesTheListAndTheSavedFile()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("10");
                w.SelectMember("Ana Reis");
                w.Click("bt_apagar_membros_Click");

                Assert.Equal(new[] { "Secretário|Bruno Dias" }, Members(w));
                w.Click("btnSaveXml_Click");
                // Unlike a deleted table, a deleted member is absent from the saved MEMBROS
                // elements, leaving only Bruno Dias.
                Assert.Equal(new[] { "Bruno Dias" }, Table(Window.Saved("dd97.xml"), "1").Elements("MEMBROS").Select(m => (string)m.Attribute("NOME")));
            }
        }

        [Fact]
        public void SearchNames_ByNameAndByVoterNumberFillsTheMember()
        {
            using (Window w = new Window("nomes_cne.xml"))
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("10");
                w.Click("bt_inserir_membros_Click");

                w.Type("tb_nome_membro", "ana silva");
                w.Click("bt_procurar_Click");
                // The lower-case query "ana silva", with a word missing between the two, finds Ana
                // Maria Silva in nomes_cne.xml.
                Assert.Equal(new[] { "Ana Maria Silva" }, w.Rows("clb_nomes").Select(r => r[0]));

                w.Get<ListView>("clb_nomes").Items[0].Selected = true;
                w.Click("clb_nomes_ItemActivate");
                // Activating the found name copies that person's name, voter number 5001, postcode
                // and nib into the member editor.
                Assert.Equal("Ana Maria Silva", w.Get<TextBox>("tb_nome_membro").Text);
                Assert.Equal("5001", w.Get<TextBox>("tb_eleitorN").Text);
                Assert.Equal("2000-001", w.Get<TextBox>("tb_cpostal").Text);
                Assert.Equal("701", w.Get<TextBox>("tb_nib").Text);

                w.Type("tb_eleitorN", "600");
                w.Click("bt_procurar_eleitorN_Click");
                Assert.Equal(new[] { "João Conceição" }, w.Rows("clb_nomes").Select(r => r[0]));

                w.Type("tb_nome_membro", "Pedro");
                w.Click("bt_procurar_Click");
                Assert.Contains("Nome não encontrado", w.Messages);
            }
        }

        [Fact]
        public void Save_WritesAFileThatLoadsBackAndClosingAsksToSave()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.SelectTable("10");
                w.Click("bt_editar_Click");
                w.Type("tb_notas", "Sala 9");
                w.Click("bt_gravar_ed_mesa_Click");
                // The rows shown after table 10's notes were edited, kept to compare with the rows
                // after reloading.
                var listed = w.Rows("lv_mesas");

                w.Click("btnSaveXml_Click");
                Assert.Contains("Ficheiro XML Gravado", w.Messages);
                Assert.Equal(Color.LimeGreen, w.Get<PictureBox>("pb_xml_gravar").BackColor);

                // Loading the written dd97.xml back through loadXmlOnStart and choosing Norte
                // again gives the same rows, so the notes survive the round trip.
                w.Call("loadXmlOnStart", Path.Combine(Window.ExeDir, "dd97.xml"));
                w.Choose("Concelho A", "Norte");
                Assert.Equal(listed, w.Rows("lv_mesas"));

                w.SelectTable("2");
                w.Click("bt_apagar_Click");
                w.Form.Close();
                // Closing with an unsaved deletion asks whether to save first, and the deletion of
                // table -2 found in dd97.xml afterwards shows that the close path saved it.
                Assert.Contains("Atenção: existem alterações por gravar. Deseja gravar antes de sair?", w.Messages);
                Assert.Equal("True", (string)Table(Window.Saved("dd97.xml"), "-2").Attribute("APAGADO"));
            }
        }

        [Fact]
        public void Minutes_HaveATableOfMembersForEachOldParishAndTheUnfilledPositions()
        {
            using (Window w = new Window())
            {
                string folder = w.DocumentsFolder();
                w.Choose("Concelho A", "Norte");
                w.Click("bt_cria_edital_Click");

                // Exactly one minutes file for Norte is expected, and the message ends with its
                // name.
                string file = Directory.GetFiles(folder, "ata_Norte*.docx").Single();
                Assert.Contains(w.Messages, m => m.StartsWith("Ata criada em: ") && m.EndsWith(Path.GetFileName(file)));
                using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
                {
                    W.Body body = doc.MainDocumentPart.Document.Body;
                    string text = body.InnerText;
                    // No % is left in the body text, the election name appears, and the
                    // municipality heading is written in upper case.
                    Assert.DoesNotContain("%", text);
                    Assert.Contains("Eleição A", text);
                    Assert.Contains("CONCELHO DE CONCELHO A", text);
                    // Norte joins two old parishes, so its old name is left to fill in.
                    Assert.Contains("freguesia de ____", text);

                    // Each table of the body becomes an array of rows, with the cells of a row
                    // joined by "|"; the first row is the header.
                    var tables = body.Elements<W.Table>().Select(t => t.Elements<W.TableRow>().Select(r => string.Join("|", r.Elements<W.TableCell>().Select(c => c.InnerText))).ToArray()).ToArray();
                    // There is one table per old parish: table 2 of Velha Norte first, with both
                    // Presidents ordered by name, then table 10 of Velha Sul. The paragraph before
                    // the first table names Velha Norte.
                    Assert.Equal(new[] { "Mesa|Cargo|Nome|N.º Identif.", "2|Presidente|Luís Lima|104", "2|Presidente|Rui Costa|103" }, tables[0]);
                    Assert.Equal(new[] { "Mesa|Cargo|Nome|N.º Identif.", "10|Presidente|Ana Reis|101", "10|Secretário|Bruno Dias|102" }, tables[1]);
                    Assert.Equal("Velha Norte", body.Elements<W.Table>().First().PreviousSibling().InnerText);

                    string unfilled = body.Elements<W.Paragraph>().Single(p => p.InnerText.Contains("Ficaram por preencher")).InnerText;
                    // Empty positions are grouped by old parish: table 2 lacks Secretário and
                    // Escrutinador, and table 10 lacks Escrutinador.
                    Assert.Contains("Velha Norte Mesa nº 2, Secretário;  Mesa nº 2, Escrutinador; Velha Sul Mesa nº 10, Escrutinador;", unfilled);
                }

                w.Choose("Concelho A", "Zeta");
                w.Click("bt_cria_edital_Click");
                // Zeta's tables have no members, so this message is given instead.
                Assert.Contains("Não existem membros de mesa criados para as mesas desta freguesia", w.Messages);
            }
        }

        [Fact]
        public void MemberList_IsWrittenAsWorkbookAndDocument()
        {
            using (Window w = new Window())
            {
                string folder = w.DocumentsFolder();
                w.Choose("Concelho A", "Norte");
                w.Click("bt_lista_membros_Click");

                string xlsx = Directory.GetFiles(folder, "lista_membros_mesa_Norte*.xlsx").Single();
                string docx = Directory.GetFiles(folder, "lista_membros_mesa_Norte*.docx").Single();
                Assert.Contains(w.Messages, m => m.Contains(Path.GetFileName(xlsx)) && m.Contains(Path.GetFileName(docx)));

                using (ExcelPackage book = new ExcelPackage(new FileInfo(xlsx)))
                {
                    ExcelWorksheet sheet = book.Workbook.Worksheets[1];
                    Assert.Equal("Eleição A", sheet.Cells[1, 1].Text);
                    // Row 1 holds the election, row 3 the parish and row 6 the first old parish
                    // heading.
                    Assert.Equal("Norte", sheet.Cells[3, 1].Text);
                    Assert.Equal("Velha Norte", sheet.Cells[6, 1].Text);
                    // Row 7, columns 2 to 11, is Luís Lima's line of table 2. Velha Sul follows at
                    // row 9 with no gap, and Bruno Dias's name at row 11, column 4, puts table
                    // 10's two members at rows 10 and 11.
                    Assert.Equal(new[] { "2", "Presidente", "Luís Lima", "104", "Rua D", "Norte", "1000-004", "204", "304", "404" },
                        Enumerable.Range(2, 10).Select(c => sheet.Cells[7, c].Text));
                    Assert.Equal("Velha Sul", sheet.Cells[9, 1].Text);
                    Assert.Equal("Bruno Dias", sheet.Cells[11, 4].Text);
                }

                using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
                {
                    string text = doc.MainDocumentPart.Document.Body.InnerText;
                    Assert.DoesNotContain("%", text);
                    Assert.Contains("Concelho de Concelho A - Freguesia de Norte", text);
                    // InnerText joins paragraphs with no separator, so the old parish heading runs
                    // straight into the first member's line as "Velha NorteMesa:".
                    Assert.Contains("Velha NorteMesa: 2 Cargo: Presidente   Nome: Luís Lima Nº Identif: 104", text);
                    Assert.Contains("Telef.: 202 N.º Contrib: 302 NIB: 402", text);
                }
            }
        }
    }
}
