/*
 * These tests drive the main Inicio window through the Window helper. The helper copies the
 * district XML files beside the executable, answers every message box with Yes and keeps its text,
 * and reaches private fields and handlers by reflection. Each test opens its own Window in a using
 * block, so copied files, any documents folder and the changed current directory are undone
 * afterwards. Because Window copies into one shared folder and changes the process's current
 * directory, test parallelization is turned off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using GestaoMesas.classes;
using Xunit;

namespace GestaoMesas.Tests
{
    /// <summary>
    /// The rules that the jobs rest on, and the faults seen in tables and members added in the
    /// window.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void NameSearch_IgnoresCaseAccentsAndWordOrder()
        {
            // The extra name has no ':', so nomes_cne.xml is copied beside the executable under
            // the same name.
            using (Window w = new Window("nomes_cne.xml"))
            {
                // The search handler returns a List<membro>, and only the names are compared.
                string[] Found(string words) => ((List<membro>)w.Call("procura_nomes", words)).Select(m => m.nome).ToArray();

                // The query differs from the stored name in case, accents and word order, and
                // still finds exactly this one name.
                Assert.Equal(new[] { "João Conceição" }, Found("conceicao JOÃO"));
                // Assert.Equal also checks the order of the two matches.
                Assert.Equal(new[] { "Ana Maria Silva", "ANA SOUSA" }, Found("ana"));
            }
        }

        [Fact]
        public void NewParishes_WithTheSameCodesAreMergedIntoOne()
        {
            using (Window w = new Window())
            {
                // Single throws unless exactly one new parish is listed, so two entries with the
                // same codes would fail here.
                freg_nova norte = w.Get<fregs_novas>("fregsNovasList").Single();
                Assert.Equal(new[] { "Velha Norte", "Velha Sul" }, norte.fregs_antigas.Select(f => f.Nome0));
            }
        }

        [Fact]
        public void FailedLoads_KeepTheDataAndCloseTheirFiles()
        {
            using (Window w = new Window())
            {
                // An exclusive open throws while any handle stays open, so this proves that the
                // load at start released dd0.xml.
                File.Open(Path.Combine(Window.ExeDir, "dd0.xml"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

                // A names file is no data file: the loaded positions and old parishes are saved again.
                w.Call("loadXmlOnStart", Path.Combine(Window.TestDir, "data", "nomes_cne.xml"));
                Assert.Contains("Problemas no XML. Verifique se é o ficheiro correto.", w.Messages);
                w.Click("btnSaveXml_Click");
                // After the failed load, dd97.xml still holds 3 CARGODESC and 2 FREG0 elements, so
                // the data loaded at start was kept.
                Assert.Equal(new[] { 3, 2 }, new[] { "CARGODESC", "FREG0" }.Select(n => Window.Saved("dd97.xml").Descendants(n).Count()));

                foreach (var (load, file, attribute) in new[] { ("loadXmlOnStart", "dd97.xml", "NOTAS"), ("loadXmlNomes", "nomes_cne.xml", "NIB") })
                {
                    string broken = Path.Combine(Path.GetTempPath(), "broken_" + file);
                    XDocument data = XDocument.Load(Path.Combine(Window.TestDir, "data", file));
                    // Only the first element carrying the attribute loses it, in document order.
                    data.Descendants().Attributes(attribute).First().Remove();
                    data.Save(broken);

                    // Call rethrows the inner exception, so the NullReferenceException appears
                    // here rather than a TargetInvocationException.
                    Assert.Throws<NullReferenceException>(() => w.Call(load, broken));
                    File.Open(broken, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                    File.Delete(broken);
                }
            }
        }

        [Fact]
        public void TableLeftWithSair_IsListedAndSavedEmpty()
        {
            using (Window w = new Window())
            {
                w.Choose("Concelho A", "Norte");
                w.Click("bt_inserir_mesa_Click");
                w.Click("bt_sair_ed_mesa_Click");

                // Switching to another parish and back reloads the table list from the window's
                // data.
                w.Choose("Concelho A", "Zeta");
                w.Choose("Concelho A", "Norte");
                // The empty first cell is the table left with sair, listed before tables 2 and 10.
                Assert.Equal(new[] { "", "2", "10" }, w.Rows("lv_mesas").Select(r => r[0]));

                w.Click("btnSaveXml_Click");
                // Single requires exactly one saved MESA with ID -3.
                var added = Window.Saved("dd97.xml").Descendants("MESA").Single(m => (string)m.Attribute("ID") == "-3");
                Assert.Equal(new[] { "", "", "" }, new[] { "NOME", "CC0", "FF0" }.Select(a => (string)added.Attribute(a)));
            }
        }

        [Fact]
        public void Documents_TakeTablesAndUnnamedMembersAddedInTheWindow()
        {
            using (Window w = new Window())
            {
                // This must run before the document buttons: it copies the templates and makes the
                // new folder the current directory.
                string folder = w.DocumentsFolder();
                w.Choose("Concelho A", "Norte");
                w.Click("bt_inserir_mesa_Click");
                w.Type("tb_mesa_n", "4");
                w.Get<ComboBox>("cb_freg_antiga").SelectedValue = "97_01_12";
                w.Click("bt_gravar_ed_mesa_Click");

                w.SelectTable("10");
                w.Click("bt_inserir_membros_Click");
                // The member editor is closed without saving, which leaves an unnamed member on
                // table 10.
                w.Click("bt_sair_ed_membro_Click");

                w.Click("bt_cria_edital_Click");
                w.Click("bt_lista_membros_Click");

                Assert.DoesNotContain(w.Messages, m => m.StartsWith("Erro"));
                // The documents are counted by file names that contain "_Norte".
                Assert.Equal(3, Directory.GetFiles(folder, "*_Norte*").Length);
                using (WordprocessingDocument doc = WordprocessingDocument.Open(Directory.GetFiles(folder, "ata_*").Single(), false))
                {
                    string text = doc.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("Mesa nº 4, Presidente;", text);
                    Assert.Contains("Mesa nº 10, Escrutinador;", text);
                }
            }
        }
    }
}
