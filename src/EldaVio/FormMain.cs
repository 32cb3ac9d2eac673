/*
 * Shows the back-office main window: a title row, a row of buttons that each open a modal form, a
 * tree of site sections and a grid of the records of the chosen section. The constructor builds
 * the layout, adds the buttons in display order, then fills the tree and the SmartCard list.
 * Selecting a section fills the grid. Nuovo, Apri or a double-click open the card form that the
 * section names, and the grid is read again when that form closes. Every button's form also
 * refreshes the SmartCard list when it closes, keeping the chosen card by its Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EldaVio.Classi;
using PDTLibrary.Model;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>
    /// The main window: the site-section tree and one button for each back-office form.
    /// </summary>
    public class FormMain : Form
    {
        private readonly string[] m_Args;
        private TreeView tvSections;
        private FlowLayoutPanel pnlButtons;
        private ComboBox cbSmartCard;
        private DataGridView dgRecords;
        private Label lblSection;

        public FormMain(string[] args)
        {
            m_Args = args;
            // An error in a form's handler is reported to the operator instead of ending the program.
            Application.ThreadException += (s, e) => TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(e.Exception);
            InitializeComponent();
            AddButton("Segreterie Organizzative", () => new FormASOBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.Edit));
            AddButton("Gestione utenti", () => new FormUserManager(0, CMDGUIFormMode.Edit));
            // A new card is a Smart Card (CMDENUUserCardType 1) until the user chooses another type.
            AddButton("Nuova SmartCard", () => { CMDDATUserCard card = new CMDDATUserCard { TipoCarta = 1 }; return new FormUserCard(ref card, CMDGUIFormMode.Insert, 0); });
            // The card list is placed among the buttons right after Nuova SmartCard, so it sits
            // just before the two buttons that read the card chosen in it.
            pnlButtons.Controls.Add(cbSmartCard);
            // SelectedCard returns null when no card is chosen, and AddButton then shows no form.
            AddButton("Dettaglio SmartCard", () => { CMDDATUserCard card = SelectedCard(); return card == null ? null : new FormUserCard(ref card, CMDGUIFormMode.Edit, card.Id); });
            AddButton("Stampa SmartCard", () => { CMDDATUserCard card = SelectedCard(); return card == null ? null : new FormSmartCard(card, CMDGUIFormMode.Read, card.Id); });
            AddButton("Certificati ECM", () => new FormECMCertificates());
            AddButton("Importazione Albo (Xml)", () => new FormIAMImport());
            AddButton("Iscritti all'Albo", () => new EldaVio.Browser.FormIAMBrowse());
            AddButton("Creazione file Anac", () => new FormAnac());
            AddButton("Report Affidamenti EDA", () => new FrmEdaXls());
            AddButton("Riepilogo Gare", () => new FrmRiepilogo());
            AddButton("Inserimento Gara BDNCP", () => new FormInsertBdncp());
            AddButton("Messaggi del sito", () => new FormMessageSpoolerBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.Edit, CMDDATMessageSpooler.MessageType.NEWS));
            AddButton("Gestione PEC", () => new FormPECBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.Edit));
            AddButton("Invio Messaggi", () => new FrmMessage());
            AddButton("Corsi", () => new FormSO(0, CMDGUIFormMode.Edit));
            LoadSections();
            LoadCards();
        }

        #region --- Layout ---
        /// <summary>
        /// WinForms docks the last-added control first, so the Fill panel is added first and the
        /// title last. The title then takes the top edge, the buttons the next strip, the tree the
        /// left side, and the records panel the space left over. Inside that panel the grid goes in
        /// before its button strip for the same reason.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = CMDCommon.Getkey("ApplicationNameInfo");
            this.Size = new Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;

            FlowLayoutPanel pnlTitle = new FlowLayoutPanel();
            pnlTitle.Dock = DockStyle.Top;
            pnlTitle.Height = 70;
            string logo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logo.png");
            pnlTitle.Controls.Add(MyImage.Set(File.Exists(logo) ? logo : null));
            pnlTitle.Controls.Add(MyLabel.Set(CMDCommon.Getkey("ApplicationName")));

            pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;

            tvSections = new TreeView();
            tvSections.Dock = DockStyle.Left;
            tvSections.Width = 320;
            tvSections.HideSelection = false;

            // The cards of CMDDATUserCardGet, read again after each form closes.
            cbSmartCard = new ComboBox();
            cbSmartCard.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSmartCard.Width = 300;
            cbSmartCard.DisplayMember = "Value";
            cbSmartCard.Margin = new Padding(3, 12, 3, 3);

            tvSections.AfterSelect += (s, e) => LoadRecords();

            // The records of the selected section, with the buttons that open its card.
            Panel pnlRecords = new Panel();
            pnlRecords.Dock = DockStyle.Fill;
            FlowLayoutPanel pnlRecordButtons = new FlowLayoutPanel();
            pnlRecordButtons.Dock = DockStyle.Top;
            pnlRecordButtons.AutoSize = true;
            lblSection = MyLabel.Set("", new Font("Calibri", 12));
            Button btnNuovo = MyButton.Set("Nuovo", 120, 36, new Font("Calibri", 11));
            btnNuovo.Click += (s, e) => OpenCard(new CMDDATMessageSpooler(), CMDGUIFormMode.Insert);
            Button btnApri = MyButton.Set("Apri", 120, 36, new Font("Calibri", 11));
            btnApri.Click += (s, e) => OpenSelected();
            pnlRecordButtons.Controls.Add(btnNuovo);
            pnlRecordButtons.Controls.Add(btnApri);
            pnlRecordButtons.Controls.Add(lblSection);
            dgRecords = new DataGridView();
            dgRecords.Dock = DockStyle.Fill;
            dgRecords.ReadOnly = true;
            dgRecords.AllowUserToAddRows = false;
            dgRecords.RowHeadersVisible = false;
            dgRecords.MultiSelect = false;
            dgRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgRecords.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OpenSelected(); };
            pnlRecords.Controls.Add(dgRecords);
            pnlRecords.Controls.Add(pnlRecordButtons);

            this.Controls.Add(pnlRecords);
            this.Controls.Add(tvSections);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlTitle);
        }

        /// <summary>Adds a button that opens the form made by open.</summary>
        private void AddButton(string text, Func<Form> open)
        {
            Button b = MyButton.Set(text, 220, 40, new Font("Calibri", 11));
            b.Click += (s, e) =>
            {
                // The form is disposed when its dialog closes; a factory that returns null skips
                // the dialog.
                using (Form f = open())
                    if (f != null)
                        f.ShowDialog(this);
                // Runs whether or not a form was shown, so a card inserted or changed in any form
                // appears in the list.
                LoadCards();
            };
            pnlButtons.Controls.Add(b);
        }
        #endregion

        #region --- SmartCard ---
        private void LoadCards()
        {
            // The chosen item is kept so that the same card, matched by Id, can be chosen again
            // after the list is rebuilt. If that card is no longer returned, the list is left with
            // no selection.
            object chosen = cbSmartCard.SelectedItem;
            cbSmartCard.Items.Clear();
            foreach (DataRow row in CMDCommon.CMDDATUserCardGet(0, 0, 0, 0, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, "", "", DateTime.MinValue, DateTime.MinValue, "", "", "",
                DateTime.MinValue, DateTime.MinValue, "", DateTime.MinValue, DateTime.MinValue, "", "", "", -1, -1).Rows)
            {
                // Each item pairs the card Id with the text the list shows through DisplayMember
                // Value: surname, name, a dash and the fiscal code.
                int index = cbSmartCard.Items.Add(new KeyValuePair<int, string>((int)row["Id"],
                    string.Format("{0} {1} - {2}", row["Cognome"], row["Nome"], row["CodiceFiscale"])));
                if (chosen != null && ((KeyValuePair<int, string>)chosen).Key == (int)row["Id"])
                    cbSmartCard.SelectedIndex = index;
            }
        }

        /// <summary>The card chosen in the list, loaded; null (and a message) when none is chosen.</summary>
        private CMDDATUserCard SelectedCard()
        {
            if (cbSmartCard.SelectedItem == null)
            {
                MessageBox.Show("Selezionare una SmartCard dall'elenco.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            CMDDATUserCard card = new CMDDATUserCard();
            // The card is read again from its Id, so the form gets its current data rather than
            // the text shown in the list.
            card.Load(((KeyValuePair<int, string>)cbSmartCard.SelectedItem).Key);
            return card;
        }
        #endregion

        #region --- Sezioni del sito ---
        /// <summary>Each section goes under its parent; a section whose parent is not found is a root.</summary>
        private void LoadSections()
        {
            // Nodes are first built under a detached root so that MyTreeView.FromID can look up
            // parents among the nodes made so far. A row whose parent comes after it in the result
            // is therefore put at the top level.
            MyTreeView finder = new MyTreeView();
            TreeNode root = new TreeNode();
            foreach (DataRow row in CMDCommon.TreeViewGet().Rows)
            {
                TreeNode node = new TreeNode(row["NODE_NAME"].ToString());
                node.Tag = row["NODE_PK"].ToString();
                node.ToolTipText = row["NODE_DESC"].ToString();
                TreeNode parent = finder.FromID(row["PARENT_PK"].ToString(), root);
                (parent ?? root).Nodes.Add(node);
            }
            // BeginUpdate holds redrawing until the whole tree is filled and expanded.
            tvSections.BeginUpdate();
            tvSections.Nodes.Clear();
            // A TreeNode can belong to only one collection, so each top node is removed from the
            // detached root before it is added to the tree.
            while (root.Nodes.Count > 0)
            {
                TreeNode node = root.Nodes[0];
                root.Nodes.RemoveAt(0);
                tvSections.Nodes.Add(node);
            }
            tvSections.ExpandAll();
            tvSections.EndUpdate();
        }

        /// <summary>The records of the selected section (type = section id + 1000), with its drafts (1999, Categoria = type).</summary>
        private void LoadRecords()
        {
            TreeNode node = tvSections.SelectedNode;
            if (node == null)
                return;
            // Example: a section whose Tag is "12" gives type "1012".
            string type = (Convert.ToInt32(node.Tag) + 1000).ToString();
            DataTable records = new DataTable();
            records.Columns.Add("Id", typeof(int));
            records.Columns.Add("Tipo");
            records.Columns.Add("Descrizione");
            records.Columns.Add("Oggetto");
            records.Columns.Add("Data", typeof(DateTime));
            records.Columns.Add("Operatore");
            // Both result sets are copied into one table with the same six columns, so records and
            // drafts show together.
            foreach (DataTable found in new[] {
                CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, type, "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, ""),
                CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1999", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", type, 0, "") })
                foreach (DataRow row in found.Rows)
                    records.Rows.Add(row["Id"], row["MessageTypeDescription"].ToString(), row["Description"].ToString(), row["Subject"].ToString(), row["InsertDate"], row["OperatorCode"].ToString());
            // Newest first by Data, and among records of the same date the higher Id first;
            // ToTable gives the grid the sorted copy.
            records.DefaultView.Sort = "Data DESC, Id DESC";
            dgRecords.DataSource = records.DefaultView.ToTable();
            dgRecords.AutoResizeColumns();
            // The count covers records and drafts together.
            lblSection.Text = node.Text + ": " + records.Rows.Count + " schede";
        }

        private void OpenSelected()
        {
            if (dgRecords.CurrentRow == null)
                return;
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            // The card opens only if the record is loaded by the Id in the current row.
            if (message.Load(Convert.ToInt32(dgRecords.CurrentRow.Cells["Id"].Value)))
                OpenCard(message, CMDGUIFormMode.Edit);
        }

        /// <summary>Opens the card of the selected section on the record, then shows the section again.</summary>
        private void OpenCard(CMDDATMessageSpooler message, CMDGUIFormMode mode)
        {
            TreeNode node = tvSections.SelectedNode;
            // Without a selected section there is no card to choose, so Nuovo and Apri do nothing.
            if (node == null)
                return;
            int type = Convert.ToInt32(node.Tag) + 1000;
            // TreeViewCardGet gives the name of the section's card form. The record type passed is
            // the same section id plus 1000 that LoadRecords uses.
            using (Form f = Card(CMDCommon.TreeViewCardGet(node.Tag.ToString()), message, mode, type, node.Text))
                f.ShowDialog(this);
            // The grid is read again so that a saved or new record shows at once.
            LoadRecords();
        }

        /// <summary>The card named by the section (one case per card); FormMessageSpooler for the sections without one.</summary>
        private static Form Card(string card, CMDDATMessageSpooler message, CMDGUIFormMode mode, int type, string node)
        {
            // A null or unknown name falls to default, since a switch on a null string matches no
            // case.
            switch (card)
            {
                case "FormGare":
                    return new FormGare(message, mode, type, node);
                case "FormAtti":
                    return new FormAtti(message, mode, type, node, "", "", "", false, false);
                case "FormDirigenti":
                    return new FormDirigenti(message, mode, type, node);
                case "FormPagamentiTree":
                    return new FormPagamentiTree(message, mode, type, node);
                default:
                    return new FormMessageSpooler(message, mode, type, node);
            }
        }
        #endregion
    }
}
