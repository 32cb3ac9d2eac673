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

        public FormMain(string[] args)
        {
            m_Args = args;
            InitializeComponent();
            AddButton("Segreterie Organizzative", () => new FormASOBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.Edit));
            AddButton("Gestione utenti", () => new FormUserManager(0, CMDGUIFormMode.Edit));
            AddButton("Nuova SmartCard", () => { CMDDATUserCard card = new CMDDATUserCard(); return new FormUserCard(ref card, CMDGUIFormMode.Insert, 0); });
            pnlButtons.Controls.Add(cbSmartCard);
            AddButton("Stampa SmartCard", () => { CMDDATUserCard card = SelectedCard(); return card == null ? null : new FormSmartCard(card, CMDGUIFormMode.Read, card.Id); });
            AddButton("Messaggi del sito", () => new FormMessageSpoolerBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.Edit, CMDDATMessageSpooler.MessageType.NEWS));
            AddButton("Gestione PEC", () => new FormPECBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.Edit));
            AddButton("Invio Messaggi", () => new FrmMessage());
            AddButton("Certificati ECM", () => new FormECMCertificates());
            LoadSections();
        }

        #region --- Layout ---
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

            // The cards of CMDDATUserCardGet, read again each time the list is opened.
            cbSmartCard = new ComboBox();
            cbSmartCard.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSmartCard.Width = 300;
            cbSmartCard.DisplayMember = "Value";
            cbSmartCard.Margin = new Padding(3, 12, 3, 3);
            cbSmartCard.DropDown += (s, e) => LoadCards();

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
                using (Form f = open())
                    if (f != null)
                        f.ShowDialog(this);
            };
            pnlButtons.Controls.Add(b);
        }
        #endregion

        #region --- SmartCard ---
        private void LoadCards()
        {
            object chosen = cbSmartCard.SelectedItem;
            cbSmartCard.Items.Clear();
            foreach (DataRow row in CMDCommon.CMDDATUserCardGet(0, 0, 0, 0, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, "", "", DateTime.MinValue, DateTime.MinValue, "", "", "",
                DateTime.MinValue, DateTime.MinValue, "", DateTime.MinValue, DateTime.MinValue, "", "", "", -1, -1).Rows)
            {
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
            card.Load(((KeyValuePair<int, string>)cbSmartCard.SelectedItem).Key);
            return card;
        }
        #endregion

        #region --- Sezioni del sito ---
        /// <summary>Each section goes under its parent; a section whose parent is not found is a root.</summary>
        private void LoadSections()
        {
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
            tvSections.BeginUpdate();
            tvSections.Nodes.Clear();
            while (root.Nodes.Count > 0)
            {
                TreeNode node = root.Nodes[0];
                root.Nodes.RemoveAt(0);
                tvSections.Nodes.Add(node);
            }
            tvSections.ExpandAll();
            tvSections.EndUpdate();
        }
        #endregion
    }
}
