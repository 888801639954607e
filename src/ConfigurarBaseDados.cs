/*
 * Edits the database connection settings kept in two files of a web site: a classic ASP script
 * under the ASP folder and a connectionStrings XML fragment, both found relative to the working
 * directory. On load, CarregarDados checks that both files exist, reads the four values from each
 * with its own parser, and shows each value only where the two files agree. If either file is
 * missing, the inputs and the save button are disabled. Saving checks that no trimmed field is
 * empty, rewrites both files from the fields, then calls CarregarDados again, so success is
 * reported only when the files read back consistently. Each writer's quoting is undone by the
 * matching reader: VBScript doubled quotes for the ASP file, and connection-string quoting plus
 * XML escaping for the config file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;

namespace ConfiguradorBaseDados
{
    public class ConfigurarBaseDados : Form
    {
        /// <summary>
        /// Read and written inside the ASP subfolder of the working directory, through Path.Combine
        /// in both CarregarDados and GerarArquivoAsp.
        /// </summary>
        private const string ARQ_ASP_CNN_STR    = "SiglaWebConnectionStrings.asp";
        /// <summary>
        /// Read and written in the working directory itself, with no subfolder.
        /// </summary>
        private const string ARQ_ASP_NET_CNN_STR = "SiglaWebConnectionStrings.config";

        /// <summary>
        /// Container that owns the tooltip component; Dispose releases it.
        /// </summary>
        private IContainer components;
        private Label lblDataSource;
        private Label lblInitialCatalog;
        private Label lblUserID;
        private Label lblPassword;
        private TextBox txtDataSource;
        private TextBox txtInitialCatalog;
        private TextBox txtUserID;
        private TextBox txtPassword;
        private Button btnGravar;
        private ToolTip toolTipConfigBD;

        public ConfigurarBaseDados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads; any exception from reading the files is shown in a
        /// message box instead of ending the program.
        /// </summary>
        private void ConfigurarBaseDados_Load(object sender, EventArgs e)
        {
            try
            {
                CarregarDados();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Validates the fields, writes both files, then reads them back. An exception at any step
        /// is caught below, so if writing the ASP file throws, the config file is not rewritten.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects one message per empty field, so every problem is reported in a single
                // box rather than one at a time.
                StringBuilder error     = new StringBuilder();
                // Values are trimmed before both the emptiness check and writing, so a field
                // holding only spaces counts as empty and surrounding spaces never reach the
                // files.
                string dataSource       = txtDataSource.Text.Trim();
                string initialCatalog   = txtInitialCatalog.Text.Trim();
                string userID           = txtUserID.Text.Trim();
                string password         = txtPassword.Text.Trim();

                if (string.IsNullOrEmpty(dataSource))
                {
                    error.Append("Preencha o campo Data Source, por favor.\n");
                }

                if (string.IsNullOrEmpty(initialCatalog))
                {
                    error.Append("Preencha o campo Inicial Catalog, por favor.\n");
                }

                if (string.IsNullOrEmpty(userID))
                {
                    error.Append("Preencha o campo User ID, por favor.\n");
                }

                if (string.IsNullOrEmpty(password))
                {
                    error.Append("Preencha o campo Password, por favor.\n");
                }

                if (error.Length > 0)
                {
                    MessageBox.Show(error.ToString());
                    return;
                }

                GerarArquivoAsp(dataSource, initialCatalog, userID, password);

                GerarArquivoAspNetTexto(dataSource, initialCatalog, userID, password);

                // Reading the files back fills the text boxes again and confirms that both files
                // now hold the same values; CarregarDados shows its own message when they do not.
                if (CarregarDados())
                    MessageBox.Show("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro na gravação do dados.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when both files exist and agree on all four values. A missing file
        /// disables the inputs, so saving cannot create it. Disagreement leaves the inputs enabled,
        /// so the user can type the values and save them to both files.
        /// </summary>
        private bool CarregarDados()
        {
            FileInfo arqAspCnn      = new FileInfo(Path.Combine("ASP", ARQ_ASP_CNN_STR));

            if (!arqAspCnn.Exists)
            {
                MessageBox.Show(@"O arquivo \ASP\SiglaWebConnectionStrings.asp não foi encontrado. Verifique se o arquivo em questão existe e se o progama de configuração da base de dados está na raiz do site, na mesma pasta que o arquivo Web.config.");
                DesabilitarCampos();
                return false;
            }

            FileInfo arqAspNetCnn   = new FileInfo(ARQ_ASP_NET_CNN_STR);

            if (!arqAspNetCnn.Exists)
            {
                MessageBox.Show("O arquivo SiglaWebConnectionStrings.config não foi encontrado. Verifique se o arquivo em questão existe e se o progama de configuração da base de dados está na raiz do site, na mesma pasta que o arquivo Web.config.");
                DesabilitarCampos();
                return false;
            }

            // Each file has its own parser; a field whose key a parser cannot find stays null in
            // the returned struct.
            BaseDados aspBD = ObterParametrosArquivoAspTexto(arqAspCnn);
            BaseDados aspNetBD = ObterParametrosArquivoAspNetXml(arqAspNetCnn);
            bool valid = VerificarDados(aspBD, aspNetBD);

            if (!valid)
            {
                MessageBox.Show("Os dados para conexão com a base de dados estão incoerentes. Favor informar os dados nos campos correspondentes e gravá-los.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the values field by field with ordinal string equality. An agreeing value goes
        /// into its text box; a disagreeing field's box is cleared, so neither file's value is
        /// shown. Two nulls compare equal, so a key that is missing from both files still counts as
        /// agreeing.
        /// </summary>
        private bool VerificarDados(BaseDados aspBD, BaseDados aspNetBD)
        {
            bool sucesso = true;

            if (aspBD.DataSource == aspNetBD.DataSource)
                txtDataSource.Text = aspBD.DataSource;
            else
            {
                txtDataSource.Text = String.Empty;
                sucesso = false;
            }
            
            if (aspBD.InitialCatalog == aspNetBD.InitialCatalog)
                txtInitialCatalog.Text = aspBD.InitialCatalog;
            else
            {
                txtInitialCatalog.Text = String.Empty;
                sucesso = false;
            }

            if (aspBD.UserID == aspNetBD.UserID)
                txtUserID.Text = aspBD.UserID;
            else
            {
                txtUserID.Text = String.Empty;
                sucesso = false;
            }

            if (aspBD.Password == aspNetBD.Password)
                txtPassword.Text = aspBD.Password;
            else
            {
                txtPassword.Text = String.Empty;
                sucesso = false;
            }

            return sucesso;
        }

        /// <summary>
        /// Parses the VBScript assignments written by GerarArquivoAsp. A line matches by substring,
        /// so strDataSource matches DataSource. The value is everything between the first and last
        /// double quote on the line, with doubled quotes undone: the line strUserID = "a""b" gives
        /// a"b. A later matching line overwrites an earlier one.
        /// </summary>
        private BaseDados ObterParametrosArquivoAspTexto(FileInfo arqAspCnn)
        {
            BaseDados baseDados = new BaseDados(); 

            using (TextReader txt = new StreamReader(arqAspCnn.FullName))
            {
                String linha = txt.ReadLine();

                while (linha != null)
                {
                    if (linha.Contains("DataSource") && linha.Contains('"'))
                    {
                        int posInit = linha.IndexOf('"') + 1;
                        // When a line holds a single quote, LastIndexOf equals IndexOf, so length
                        // becomes -1 and the line is ignored.
                        int length = linha.LastIndexOf('"') - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.DataSource = linha.Substring(posInit, length).Replace("\"\"", "\"");
                    }

                    if (linha.Contains("InitialCatalog") && linha.Contains('"'))
                    {
                        int posInit = linha.IndexOf('"') + 1;
                        int length = linha.LastIndexOf('"') - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.InitialCatalog = linha.Substring(posInit, length).Replace("\"\"", "\"");
                    }

                    if (linha.Contains("UserID") && linha.Contains('"'))
                    {
                        int posInit = linha.IndexOf('"') + 1;
                        int length = linha.LastIndexOf('"') - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.UserID = linha.Substring(posInit, length).Replace("\"\"", "\"");
                    }

                    if (linha.Contains("Password") && linha.Contains('"'))
                    {
                        int posInit = linha.IndexOf('"') + 1;
                        int length = linha.LastIndexOf('"') - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.Password = linha.Substring(posInit, length).Replace("\"\"", "\"");
                    }

                    linha = txt.ReadLine();
                }
            }
            return baseDados;
        }

        /// <summary>
        /// Takes the connectionString attribute of the single add element. With zero or several add
        /// elements, no attribute, or a load error, it returns a struct whose fields are all null,
        /// which fails the comparison unless the ASP file also lacks those keys. XmlDocument
        /// decodes XML entities, undoing the escaping that GerarArquivoAspNetTexto applies.
        /// </summary>
        private BaseDados ObterParametrosArquivoAspNetXml(FileInfo arqAspNetCnn)
        {
            BaseDados baseDados = new BaseDados();

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading fetches no external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(arqAspNetCnn.FullName);
                XmlNodeList nodeList = doc.GetElementsByTagName("add");

                if (nodeList.Count != 1)
                {
                    return baseDados;
                }

                XmlAttribute attr = nodeList[0].Attributes["connectionString"];

                if (attr == null)
                {
                    return baseDados;
                }

                string cnnString = attr.Value;
                int posInit, posEnd, length;

                if (cnnString.Contains("Data Source"))
                {
                    // The value runs from after "Key=" to the next ';' or to the end of the
                    // string. For "Data Source=srv;Initial Catalog=db", this gives "srv" and "db".
                    // A value in double quotes runs to its closing quote and may hold ';'.
                    posInit = cnnString.IndexOf("Data Source=") + "Data Source=".Length;
                    // This is -1 when the value runs to the end of the string; length is then
                    // negative, and the else branch below takes the rest of the string.
                    posEnd = ObterFimValorCnn(cnnString, posInit);
                    length = posEnd - posInit;

                    if (posInit >= 0)
                    {
                        if (length >= 0)
                            baseDados.DataSource = RetirarAspasCnn(cnnString.Substring(posInit, length));
                        else
                            baseDados.DataSource = RetirarAspasCnn(cnnString.Substring(posInit));
                    }
                }

                // Each remaining key is extracted the same way, located by its first occurrence in
                // the string.
                if (cnnString.Contains("Initial Catalog"))
                {
                    posInit = cnnString.IndexOf("Initial Catalog=") + "Initial Catalog=".Length;
                    posEnd = ObterFimValorCnn(cnnString, posInit);
                    length = posEnd - posInit;

                    if (posInit >= 0)
                    {
                        if (length >= 0)
                            baseDados.InitialCatalog = RetirarAspasCnn(cnnString.Substring(posInit, length));
                        else
                            baseDados.InitialCatalog = RetirarAspasCnn(cnnString.Substring(posInit));
                    }
                }

                if (cnnString.Contains("User ID"))
                {
                    posInit = cnnString.IndexOf("User ID=") + "User ID=".Length;
                    posEnd = ObterFimValorCnn(cnnString, posInit);
                    length = posEnd - posInit;

                    if (posInit >= 0)
                    {
                        if (length >= 0)
                            baseDados.UserID = RetirarAspasCnn(cnnString.Substring(posInit, length));
                        else
                            baseDados.UserID = RetirarAspasCnn(cnnString.Substring(posInit));
                    }
                }

                if (cnnString.Contains("Password"))
                {
                    posInit = cnnString.IndexOf("Password=") + "Password=".Length;
                    posEnd = ObterFimValorCnn(cnnString, posInit);
                    length = posEnd - posInit;

                    if (posInit >= 0)
                    {
                        if (length >= 0)
                            baseDados.Password = RetirarAspasCnn(cnnString.Substring(posInit, length));
                        else
                            baseDados.Password = RetirarAspasCnn(cnnString.Substring(posInit));
                    }
                }
            }
            catch {}

            return baseDados;
        }

        private BaseDados ObterParametrosArquivoAspNetTexto(FileInfo arqAspNetCnn)
        {
            
            BaseDados baseDados = new BaseDados();

            using (TextReader txt = new StreamReader(arqAspNetCnn.FullName))
            {
                String linha = txt.ReadLine();

                while (linha != null)
                {
                    if (linha.Contains("Data Source"))
                    {
                        int posInit = linha.IndexOf("Data Source=") + "Data Source=".Length;
                        int posEnd = ObterFimValorParametro(linha, posInit);
                        int length = posEnd - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.DataSource = linha.Substring(posInit, length);
                    }

                    if (linha.Contains("Initial Catalog"))
                    {
                        int posInit = linha.IndexOf("Initial Catalog=") + "Initial Catalog=".Length;
                        int posEnd = ObterFimValorParametro(linha, posInit);
                        int length = posEnd - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.InitialCatalog = linha.Substring(posInit, length);
                    }

                    if (linha.Contains("User ID"))
                    {
                        int posInit = linha.IndexOf("User ID=") + "User ID=".Length;
                        int posEnd = ObterFimValorParametro(linha, posInit);
                        int length = posEnd - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.UserID = linha.Substring(posInit, length);
                    }

                    if (linha.Contains("Password"))
                    {
                        int posInit = linha.IndexOf("Password=") + "Password=".Length;
                        int posEnd = ObterFimValorParametro(linha, posInit);
                        int length = posEnd - posInit;

                        if (posInit >= 0 && length >= 0)
                            baseDados.Password = linha.Substring(posInit, length);
                    }

                    linha = txt.ReadLine();
                }
            }
            return baseDados;
        }

        private int ObterFimValorParametro(string linha, int inicio)
        {
            int posPontoVirg = linha.IndexOf(';', inicio);
            int posAspas = linha.IndexOf('"', inicio);
   
            int fim=-1;

            if (posPontoVirg < 0)
                fim = posAspas;
            else if (posAspas < 0)
                fim = posPontoVirg;
            else
                fim = Math.Min(posPontoVirg, posAspas);

            return fim;
        }

        /// <summary>
        /// Encloses a value that holds a ';' or starts with a double quote in double quotes,
        /// doubling each quote inside, as connection strings require. Other values stay as they are.
        /// </summary>
        private string CitarValorCnn(string valor)
        {
            // For example, a;b becomes "a;b", and a value starting with a quote, "x, becomes
            // """x".
            if (valor.Contains(';') || valor.StartsWith("\""))
                return "\"" + valor.Replace("\"", "\"\"") + "\"";

            return valor;
        }

        /// <summary>
        /// Returns the index of the ';' that ends the value starting at inicio, or -1 when it runs to
        /// the end. A value in double quotes ends after its closing quote, and "" inside stays in it.
        /// </summary>
        private int ObterFimValorCnn(string cnnString, int inicio)
        {
            int pos = inicio;

            // Example: for Password="a;b""c" with inicio at the opening quote, the first search
            // stops on the first quote of the doubled pair. A quote follows it, so the loop
            // searches again and stops after the final quote. No ';' comes after it, so -1 is
            // returned and the whole quoted value is kept.
            if (inicio < cnnString.Length && cnnString[inicio] == '"')
            {
                do
                    pos = cnnString.IndexOf('"', pos + 1) + 1;
                while (pos > 0 && pos < cnnString.Length && cnnString[pos] == '"');

                // When there is no closing quote, IndexOf gave -1, so pos is 0 and the value runs
                // to the end of the string.
                if (pos == 0)
                    return -1;
            }

            // For an unquoted value, pos still equals inicio, so this is simply the next ';'.
            return cnnString.IndexOf(';', pos);
        }

        /// <summary>
        /// Undoes CitarValorCnn: drops the enclosing double quotes and turns each "" back into ".
        /// </summary>
        private string RetirarAspasCnn(string valor)
        {
            // Requiring a length above one keeps a lone quote from counting as both the opening
            // and the closing quote.
            if (valor.Length > 1 && valor.StartsWith("\"") && valor.EndsWith("\""))
                return valor.Substring(1, valor.Length - 2).Replace("\"\"", "\"");

            return valor;
        }

        /// <summary>
        /// Called when a file is missing. No code here sets these controls back to enabled, so they
        /// stay disabled while the form is open.
        /// </summary>
        private void DesabilitarCampos()
        {
            btnGravar.Enabled = false;

            txtDataSource.Enabled = false;
            txtInitialCatalog.Enabled = false;
            txtUserID.Enabled = false;
            txtPassword.Enabled = false;
        }

        /// <summary>
        /// Overwrites the ASP file (append is false) with a VBScript block that sets four
        /// variables. Embedded quotes are doubled, which is VBScript's string-literal escape and
        /// what ObterParametrosArquivoAspTexto undoes. When the same values are saved again, only
        /// the time stamp in the header comment changes.
        /// </summary>
        private void GerarArquivoAsp(string dataSource, string initialCatalog, string userID, string password)
        {
            using (TextWriter txt = new StreamWriter(Path.Combine("ASP", ARQ_ASP_CNN_STR), false))
            {
                txt.WriteLine(@"<%");
                txt.WriteLine(@"' ***********************************************************");
                txt.WriteLine(@"' *** CONFIGURADOR DA BASE DE DADOS - " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + @" ***");
                txt.WriteLine(@"' ***********************************************************");
                txt.WriteLine(@"");
                txt.WriteLine(@"	strDataSource = """ + dataSource.Replace("\"", "\"\"") + @"""");
                txt.WriteLine(@"	strInitialCatalog = """ + initialCatalog.Replace("\"", "\"\"") + @"""");
                txt.WriteLine(@"	strUserID = """ + userID.Replace("\"", "\"\"") + @"""");
                txt.WriteLine(@"	strPassword = """ + password.Replace("\"", "\"\"") + @"""");
                txt.WriteLine(@"");
                txt.WriteLine(@"%>");
            }
        }

        /// <summary>
        /// Writes the connectionStrings fragment as text. Each value is first quoted for
        /// connection-string syntax by CitarValorCnn and then escaped for XML by
        /// SecurityElement.Escape, so the reader decodes the XML and then unquotes. Example: the
        /// password a;b"c becomes "a;b""c", is stored as
        /// &amp;quot;a;b&amp;quot;&amp;quot;c&amp;quot;, and reads back as a;b"c.
        /// </summary>
        private void GerarArquivoAspNetTexto(string dataSource, string initialCatalog, string userID, string password)
        {
            using (TextWriter txt = new StreamWriter(ARQ_ASP_NET_CNN_STR, false))
            {
                txt.WriteLine(@"<!-- CONFIGURADOR DA BASE DE DADOS - " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + @" -->");
                txt.WriteLine(@"<connectionStrings>");
                // ObterParametrosArquivoAspNetXml accepts only exactly one add element, so the
                // fragment holds just this one.
                txt.WriteLine(@"	<add name=""SiglaConnectionString""");
                txt.WriteLine(@"			 connectionString=""Data Source=" + SecurityElement.Escape(CitarValorCnn(dataSource)) +
                              @";Initial Catalog=" + SecurityElement.Escape(CitarValorCnn(initialCatalog)) + @";Persist Security Info=True" +
                              @";User ID=" + SecurityElement.Escape(CitarValorCnn(userID)) + @";Password=" + SecurityElement.Escape(CitarValorCnn(password)) + @"""");
                txt.WriteLine(@"			 providerName=""System.Data.SqlClient"" />");
                txt.WriteLine(@"</connectionStrings>");
            }
        }

        private void GerarArquivoAspNetXml(string dataSource, string initialCatalog, string userID, string password)
        {
            string conn = @"Data Source=" + CitarValorCnn(dataSource) +
                          @";Initial Catalog=" + CitarValorCnn(initialCatalog) + @";Persist Security Info=True" +
                          @";User ID=" + CitarValorCnn(userID) + @";Password=" + CitarValorCnn(password);

            XmlDocument xml = new XmlDocument();
            XmlComment com = xml.CreateComment(@" CONFIGURADOR DA BASE DE DADOS - " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + @" ");
            XmlElement conns = xml.CreateElement("connectionStrings");
            xml.InsertBefore(com, xml.DocumentElement);
            xml.AppendChild(conns);
            XmlElement add = xml.CreateElement("add");
            add.SetAttribute("name", "SiglaConnectionString");
            add.SetAttribute("connectionString", conn);
            add.SetAttribute("providerName", "System.Data.SqlClient");
            xml.DocumentElement.PrependChild(add);
            xml.Save(ARQ_ASP_NET_CNN_STR);
        }

        #region Código gerado automaticamente

        /// <summary>
        /// Releases the components container, and with it the tooltip, when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the labels and text boxes in rows 50 pixels apart, sets the tab order from the
        /// first text box through to the save button, attaches a tooltip to each control, and wires
        /// up the Click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.lblInitialCatalog = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtDataSource = new System.Windows.Forms.TextBox();
            this.txtInitialCatalog = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.toolTipConfigBD = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblDataSource
            // 
            this.lblDataSource.AutoSize = true;
            this.lblDataSource.Location = new System.Drawing.Point(50, 50);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(87, 17);
            this.lblDataSource.TabIndex = 5;
            this.lblDataSource.Text = "Data Source";
            this.toolTipConfigBD.SetToolTip(this.lblDataSource, "Nome ou IP do servidor da base de dados");
            // 
            // lblInitialCatalog
            // 
            this.lblInitialCatalog.AutoSize = true;
            this.lblInitialCatalog.Location = new System.Drawing.Point(50, 100);
            this.lblInitialCatalog.Name = "lblInitialCatalog";
            this.lblInitialCatalog.Size = new System.Drawing.Size(92, 17);
            this.lblInitialCatalog.TabIndex = 6;
            this.lblInitialCatalog.Text = "Initial Catalog";
            this.toolTipConfigBD.SetToolTip(this.lblInitialCatalog, "Nome da base de dados");
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(50, 150);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(55, 17);
            this.lblUserID.TabIndex = 7;
            this.lblUserID.Text = "User ID";
            this.toolTipConfigBD.SetToolTip(this.lblUserID, "Login usado pelo SIGLA Web para acessar a base de dados");
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(50, 200);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(69, 17);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Password";
            this.toolTipConfigBD.SetToolTip(this.lblPassword, "Senha usada pelo SIGLA Web para acessar a base de dados");
            // 
            // txtDataSource
            // 
            this.txtDataSource.Location = new System.Drawing.Point(148, 47);
            this.txtDataSource.Name = "txtDataSource";
            this.txtDataSource.Size = new System.Drawing.Size(200, 22);
            this.txtDataSource.TabIndex = 0;
            this.toolTipConfigBD.SetToolTip(this.txtDataSource, "Nome ou IP do servidor da base de dados");
            // 
            // txtInitialCatalog
            // 
            this.txtInitialCatalog.Location = new System.Drawing.Point(148, 97);
            this.txtInitialCatalog.Name = "txtInitialCatalog";
            this.txtInitialCatalog.Size = new System.Drawing.Size(200, 22);
            this.txtInitialCatalog.TabIndex = 1;
            this.toolTipConfigBD.SetToolTip(this.txtInitialCatalog, "Nome da base de dados");
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(148, 147);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(200, 22);
            this.txtUserID.TabIndex = 2;
            this.toolTipConfigBD.SetToolTip(this.txtUserID, "Login usado pelo SIGLA Web para acessar a base de dados");
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(148, 197);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 22);
            this.txtPassword.TabIndex = 3;
            this.toolTipConfigBD.SetToolTip(this.txtPassword, "Senha usada pelo SIGLA Web para acessar a base de dados");
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(273, 247);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "Gravar";
            this.toolTipConfigBD.SetToolTip(this.btnGravar, "Gravar os dados acima nos arquivos de configuração do SIGLA Web");
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // ConfigurarBaseDados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 313);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.txtInitialCatalog);
            this.Controls.Add(this.txtDataSource);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.lblInitialCatalog);
            this.Controls.Add(this.lblDataSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfigurarBaseDados";
            this.Text = "Configurar Base de Dados";
            this.Load += new System.EventHandler(this.ConfigurarBaseDados_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Structures
        /// <summary>
        /// Holds the four connection values read from one file; a field left null means its key was
        /// not found.
        /// </summary>
        private struct BaseDados
        {
            public string DataSource;
            public string InitialCatalog;
            public string UserID;
            public string Password;
        }
        #endregion
    }
}
