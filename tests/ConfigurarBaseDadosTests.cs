/*
 * Tests the form as it opens and saves against a temporary site folder holding an ASP include and
 * a connection-strings config. Each test writes both files with GravarSite, opens the form with
 * Abrir, then reads the text boxes through Campo and Campos or rereads the files. A timer closes
 * every other open form, such as message boxes, and counts it in mensagens, and the tests assert
 * on that count. Tests run one at a time because they all change the process-wide current
 * directory and share Application.OpenForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfiguradorBaseDados.Tests
{
    /// <summary>
    /// Drives the form as Program.Main builds it, in a temporary site root made the current
    /// directory. Message boxes are closed by a timer and counted.
    /// </summary>
    public class ConfigurarBaseDadosTests : IDisposable
    {
        /// <summary>
        /// These paths are relative, so they resolve inside the temporary site that the constructor
        /// makes the current directory.
        /// </summary>
        private const string ASP = "ASP/SiglaWebConnectionStrings.asp";
        private const string CONFIG = "SiglaWebConnectionStrings.config";
        /// <summary>
        /// Kept in the same order as the expected arrays that Campos is compared with.
        /// </summary>
        private static readonly string[] CAIXAS = { "txtDataSource", "txtInitialCatalog", "txtUserID", "txtPassword" };

        private readonly string diretorioOriginal = Environment.CurrentDirectory;
        /// <summary>
        /// A random name under the temp folder gives each test instance a fresh, empty site.
        /// </summary>
        private readonly string site = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private ConfigurarBaseDados form;
        private Timer timer;
        private int mensagens;

        public ConfigurarBaseDadosTests()
        {
            // Creates the ASP subfolder so that writing the ASP path does not fail.
            Directory.CreateDirectory(Path.Combine(site, "ASP"));
            Environment.CurrentDirectory = site;
        }

        public void Dispose()
        {
            timer.Dispose();
            form.Dispose();
            Environment.CurrentDirectory = diretorioOriginal;
            Directory.Delete(site, true);
        }

        /// <summary>
        /// Both files hold Initial Catalog "db", User ID "sa" and Password "p&amp;w"; only Data Source is given.
        /// </summary>
        private static void GravarSite(string aspDataSource, string configDataSource)
        {
            // Both values go into the files unescaped, so callers pass ASP text with doubled
            // quotes and config text with XML entities. For example, srv""1 & co and srv&quot;1
            // &amp; co both stand for srv"1 & co.
            File.WriteAllText(ASP, "<%\n\tstrDataSource = \"" + aspDataSource +
                              "\"\n\tstrInitialCatalog = \"db\"\n\tstrUserID = \"sa\"\n\tstrPassword = \"p&w\"\n%>\n");
            File.WriteAllText(CONFIG, "<connectionStrings>\n\t<add name=\"SiglaConnectionString\" connectionString=\"Data Source=" +
                              configDataSource + ";Initial Catalog=db;Persist Security Info=True;User ID=sa;Password=p&amp;w\" />\n</connectionStrings>\n");
        }

        private void Abrir()
        {
            form = new ConfigurarBaseDados();
            timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a form changes OpenForms while it
                // is being enumerated.
                foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    mensagens++;
                    aberto.Close();
                }
            };
            timer.Start();
            form.Show();
            // A message box raised while the form loads runs its own modal loop, and the timer
            // ticks inside that loop to close it.
            Application.DoEvents();
        }

        private Control Campo(string nome)
        {
            // Single throws if the control name is missing or appears more than once.
            return form.Controls.Find(nome, true).Single();
        }

        private string[] Campos()
        {
            return CAIXAS.Select(n => Campo(n).Text).ToArray();
        }

        [Fact]
        public void AbrirMostraOsValoresQuandoOsArquivosConcordam()
        {
            GravarSite("srv\"\"1 & co", "srv&quot;1 &amp; co");

            Abrir();

            Assert.Equal(new[] { "srv\"1 & co", "db", "sa", "p&w" }, Campos());
            Assert.Equal(0, mensagens);
        }

        [Theory]
        [InlineData(ASP)]
        [InlineData(CONFIG)]
        public void AbrirSemUmDosArquivosDesabilitaCamposEGravar(string ausente)
        {
            GravarSite("srv", "srv");
            File.Delete(ausente);

            Abrir();

            // A missing file produces exactly one message box, whichever of the two files is
            // missing.
            Assert.Equal(1, mensagens);
            Assert.All(CAIXAS.Concat(new[] { "btnGravar" }),
                       n => Assert.False(Campo(n).Enabled));
        }

        [Fact]
        public void AbrirComArquivosDiscordantesDeixaOCampoEmBranco()
        {
            GravarSite("srv", "outro");

            Abrir();

            Assert.Equal(1, mensagens);
            // Only the disputed Data Source is blank; the values the files agree on are still
            // shown.
            Assert.Equal(new[] { "", "db", "sa", "p&w" }, Campos());
        }

        [Fact]
        public void GravarReescreveOsDoisArquivosComValoresAparados()
        {
            GravarSite("srv", "srv");
            Abrir();
            // The surrounding spaces, quote, ampersand, angle brackets and semicolon check
            // trimming and escaping in both formats.
            Campo("txtDataSource").Text = "  srv\"2 & <co>  ";
            Campo("txtInitialCatalog").Text = " base ";
            Campo("txtUserID").Text = "user'x";
            Campo("txtPassword").Text = "\tsen;ha ";

            ((Button)Campo("btnGravar")).PerformClick();

            Assert.Equal(1, mensagens);
            string[] asp = File.ReadAllLines(ASP);
            // In the ASP file the quote is doubled, while & and < are written as they are.
            Assert.Contains("\tstrDataSource = \"srv\"\"2 & <co>\"", asp);
            Assert.Contains("\tstrPassword = \"sen;ha\"", asp);
            XmlDocument doc = new XmlDocument();
            doc.Load(CONFIG);
            XmlNodeList adds = doc.GetElementsByTagName("add");
            Assert.Equal(1, adds.Count);
            // XmlDocument decodes the entities, so the attribute holds raw text. Only the
            // password, which contains ';', is wrapped in quotes.
            Assert.Equal("Data Source=srv\"2 & <co>;Initial Catalog=base;Persist Security Info=True;User ID=user'x;Password=\"sen;ha\"",
                         adds[0].Attributes["connectionString"].Value);
            Assert.Equal(new[] { "srv\"2 & <co>", "base", "user'x", "sen;ha" }, Campos());
        }

        [Fact]
        public void GravarComCampoVazioNaoGravaNada()
        {
            GravarSite("srv", "srv");
            string asp = File.ReadAllText(ASP), config = File.ReadAllText(CONFIG);
            Abrir();
            // Text made only of spaces counts as empty, so both files must stay exactly as they
            // were written.
            Campo("txtUserID").Text = "   ";

            ((Button)Campo("btnGravar")).PerformClick();

            Assert.Equal(1, mensagens);
            Assert.Equal(asp, File.ReadAllText(ASP));
            Assert.Equal(config, File.ReadAllText(CONFIG));
        }
    }
}
