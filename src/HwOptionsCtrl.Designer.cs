using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DradaVia.SourceLinks
{
    partial class HwOptionsCtrl
    {
        private IContainer components;
        private ListView _lstLinks;
        private TextBox _txtKeywords;
        private TextBox _txtName;
        private TextBox _txtUrlExe;
        private TextBox _txtArgs;
        private TextBox _txtKeywordSfx;
        private Button _btnAddLink;
        private Button _btnDelLink;
        private ComboBox _cboDataType;
        private ToolTip _tooltip;
        private ComboBox _cboBehavior;
        private ComboBox _cboPlugin;
        private Button _btnPluginConfig;
        private LinkLabel _linkLabel;
        private PictureBox _icoTomato;
        private ColumnHeader chName;
        private ColumnHeader chKeywords;
        private ColumnHeader chUrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            Label lblKeywords;
            Label lblDescription;
            Label lblKeywordSfx;
            Label lblValueType;
            Label lblUrlExe;
            Label lblArgs;
            Label lblBehavior;
            Label lblPlugin;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HwOptionsCtrl));
            chName = new ColumnHeader();
            chKeywords = new ColumnHeader();
            chUrl = new ColumnHeader();
            _icoTomato = new PictureBox();
            _lstLinks = new ListView();
            _txtKeywords = new TextBox();
            _txtName = new TextBox();
            _txtUrlExe = new TextBox();
            _txtArgs = new TextBox();
            _txtKeywordSfx = new TextBox();
            _btnAddLink = new Button();
            _btnDelLink = new Button();
            _cboDataType = new ComboBox();
            _tooltip = new ToolTip(components);
            _cboBehavior = new ComboBox();
            _cboPlugin = new ComboBox();
            _btnPluginConfig = new Button();
            _linkLabel = new LinkLabel();
            lblKeywords = new Label();
            lblDescription = new Label();
            lblKeywordSfx = new Label();
            lblValueType = new Label();
            lblUrlExe = new Label();
            lblArgs = new Label();
            lblBehavior = new Label();
            lblPlugin = new Label();
            ((ISupportInitialize)_icoTomato).BeginInit();
            SuspendLayout();

            // lblKeywords
            lblKeywords.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblKeywords.AutoSize = true;
            lblKeywords.Location = new Point(0, 162);
            lblKeywords.Margin = new Padding(0, 0, 3, 0);
            lblKeywords.Name = "lblKeywords";
            lblKeywords.Size = new Size(53, 13);
            lblKeywords.TabIndex = 6;
            lblKeywords.Text = "&Keywords";

            // lblDescription
            lblDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(0, 136);
            lblDescription.Margin = new Padding(0, 0, 3, 0);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(35, 13);
            lblDescription.TabIndex = 4;
            lblDescription.Text = "&Name";

            // lblKeywordSfx
            lblKeywordSfx.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblKeywordSfx.AutoSize = true;
            lblKeywordSfx.Location = new Point(184, 162);
            lblKeywordSfx.Margin = new Padding(0, 0, 3, 0);
            lblKeywordSfx.Name = "lblKeywordSfx";
            lblKeywordSfx.Size = new Size(44, 13);
            lblKeywordSfx.TabIndex = 8;
            lblKeywordSfx.Text = "&Suffixes";

            // lblValueType
            lblValueType.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblValueType.AutoSize = true;
            lblValueType.Location = new Point(278, 162);
            lblValueType.Name = "lblValueType";
            lblValueType.Size = new Size(34, 13);
            lblValueType.TabIndex = 10;
            lblValueType.Text = "&Value";

            // lblUrlExe
            lblUrlExe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblUrlExe.AutoSize = true;
            lblUrlExe.Location = new Point(0, 216);
            lblUrlExe.Margin = new Padding(0, 0, 3, 0);
            lblUrlExe.Name = "lblUrlExe";
            lblUrlExe.Size = new Size(49, 13);
            lblUrlExe.TabIndex = 14;
            lblUrlExe.Text = "&Url / Exe";

            // lblArgs
            lblArgs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblArgs.AutoSize = true;
            lblArgs.Location = new Point(0, 242);
            lblArgs.Margin = new Padding(0, 0, 3, 0);
            lblArgs.Name = "lblArgs";
            lblArgs.Size = new Size(49, 13);
            lblArgs.TabIndex = 16;
            lblArgs.Text = "&Exe Args";

            // lblBehavior
            lblBehavior.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblBehavior.AutoSize = true;
            lblBehavior.Location = new Point(0, 189);
            lblBehavior.Margin = new Padding(0, 0, 3, 0);
            lblBehavior.Name = "lblBehavior";
            lblBehavior.Size = new Size(49, 13);
            lblBehavior.TabIndex = 12;
            lblBehavior.Text = "&Behavior";

            // lblPlugin
            lblPlugin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblPlugin.AutoSize = true;
            lblPlugin.Location = new Point(0, 268);
            lblPlugin.Margin = new Padding(0, 0, 3, 0);
            lblPlugin.Name = "lblPlugin";
            lblPlugin.Size = new Size(39, 13);
            lblPlugin.TabIndex = 18;
            lblPlugin.Text = "&Plug-in";

            // columns
            chName.Text = "Name";
            chName.Width = 75;
            chKeywords.Text = "Keywords";
            chKeywords.Width = 105;
            chUrl.Text = "Link";
            chUrl.Width = 201;

            // _icoTomato
            _icoTomato.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _icoTomato.Image = (Image)resources.GetObject("_icoTomato.Image");
            _icoTomato.Location = new Point(240, 94);
            _icoTomato.Margin = new Padding(0);
            _icoTomato.Name = "_icoTomato";
            _icoTomato.Size = new Size(16, 16);
            _icoTomato.TabIndex = 22;
            _icoTomato.TabStop = false;

            // _lstLinks
            _lstLinks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _lstLinks.Columns.AddRange(new ColumnHeader[] { chName, chKeywords, chUrl });
            _lstLinks.FullRowSelect = true;
            _lstLinks.GridLines = true;
            _lstLinks.HideSelection = false;
            _lstLinks.Location = new Point(0, 0);
            _lstLinks.MultiSelect = false;
            _lstLinks.Name = "_lstLinks";
            _lstLinks.ShowItemToolTips = true;
            _lstLinks.Size = new Size(395, 83);
            _lstLinks.TabIndex = 0;
            _lstLinks.UseCompatibleStateImageBehavior = false;
            _lstLinks.View = View.Details;
            _lstLinks.VirtualMode = true;
            _lstLinks.RetrieveVirtualItem += mListView_RetrieveVirtualItem;
            _lstLinks.SelectedIndexChanged += mListView_SelectedIndexChanged;

            // _txtKeywords
            _txtKeywords.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _txtKeywords.Enabled = false;
            _txtKeywords.Location = new Point(59, 159);
            _txtKeywords.Name = "_txtKeywords";
            _txtKeywords.Size = new Size(122, 20);
            _txtKeywords.TabIndex = 7;
            _tooltip.SetToolTip(_txtKeywords, "Keywords separated by semicolons (;)");

            // _txtName
            _txtName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _txtName.Enabled = false;
            _txtName.Location = new Point(59, 133);
            _txtName.Name = "_txtName";
            _txtName.Size = new Size(333, 20);
            _txtName.TabIndex = 5;
            _tooltip.SetToolTip(_txtName, "Name of link");

            // _txtUrlExe
            _txtUrlExe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _txtUrlExe.Enabled = false;
            _txtUrlExe.Location = new Point(59, 213);
            _txtUrlExe.Name = "_txtUrlExe";
            _txtUrlExe.Size = new Size(333, 20);
            _txtUrlExe.TabIndex = 15;
            _tooltip.SetToolTip(_txtUrlExe, "URL or EXE to be launched by marker.  Use \"%s\" as placeholder for marker text.");

            // _txtArgs
            _txtArgs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _txtArgs.Enabled = false;
            _txtArgs.Location = new Point(59, 239);
            _txtArgs.Name = "_txtArgs";
            _txtArgs.Size = new Size(333, 20);
            _txtArgs.TabIndex = 17;
            _tooltip.SetToolTip(_txtArgs, "Optional arguments for EXE links");

            // _txtKeywordSfx
            _txtKeywordSfx.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _txtKeywordSfx.Enabled = false;
            _txtKeywordSfx.Location = new Point(234, 159);
            _txtKeywordSfx.Name = "_txtKeywordSfx";
            _txtKeywordSfx.Size = new Size(38, 20);
            _txtKeywordSfx.TabIndex = 9;
            _tooltip.SetToolTip(_txtKeywordSfx, "Optional characters allowed to follow keywords");

            // _btnAddLink
            _btnAddLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnAddLink.Location = new Point(38, 89);
            _btnAddLink.Name = "_btnAddLink";
            _btnAddLink.Size = new Size(75, 23);
            _btnAddLink.TabIndex = 1;
            _btnAddLink.Text = "&Add";
            _tooltip.SetToolTip(_btnAddLink, "New link");
            _btnAddLink.UseVisualStyleBackColor = true;
            _btnAddLink.Click += mAddLinkBtn_Click;

            // _btnDelLink
            _btnDelLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnDelLink.Enabled = false;
            _btnDelLink.Location = new Point(119, 89);
            _btnDelLink.Name = "_btnDelLink";
            _btnDelLink.Size = new Size(75, 23);
            _btnDelLink.TabIndex = 2;
            _btnDelLink.Text = "&Remove";
            _tooltip.SetToolTip(_btnDelLink, "Delete link");
            _btnDelLink.UseVisualStyleBackColor = true;
            _btnDelLink.Click += mDelLinkBtn_Click;

            // _cboDataType
            _cboDataType.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cboDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboDataType.Enabled = false;
            _cboDataType.FormattingEnabled = true;
            _cboDataType.Items.AddRange(new object[] { "Number", "String" });
            _cboDataType.Location = new Point(318, 159);
            _cboDataType.Name = "_cboDataType";
            _cboDataType.Size = new Size(74, 21);
            _cboDataType.TabIndex = 11;
            _tooltip.SetToolTip(_cboDataType, "Type of data following keywords");

            // _cboBehavior
            _cboBehavior.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _cboBehavior.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboBehavior.Enabled = false;
            _cboBehavior.FormattingEnabled = true;
            _cboBehavior.Items.AddRange(new object[] { "Open URL in External Browser", "Open URL in Internal Browser", "Shell Execute" });
            _cboBehavior.Location = new Point(59, 186);
            _cboBehavior.Name = "_cboBehavior";
            _cboBehavior.Size = new Size(333, 21);
            _cboBehavior.TabIndex = 13;
            _tooltip.SetToolTip(_cboBehavior, "Link behavior");
            _cboBehavior.SelectedValueChanged += mBehavior_SelectedValueChanged;

            // _cboPlugin
            _cboPlugin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _cboPlugin.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboPlugin.Enabled = false;
            _cboPlugin.FormattingEnabled = true;
            _cboPlugin.Items.AddRange(new object[] { "None" });
            _cboPlugin.Location = new Point(59, 265);
            _cboPlugin.Name = "_cboPlugin";
            _cboPlugin.Size = new Size(160, 21);
            _cboPlugin.TabIndex = 19;
            _tooltip.SetToolTip(_cboPlugin, "Name of tooltip provider plug-in");
            _cboPlugin.SelectedValueChanged += mPlugin_SelectedValueChanged;

            // _btnPluginConfig
            _btnPluginConfig.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnPluginConfig.Enabled = false;
            _btnPluginConfig.Location = new Point(252, 264);
            _btnPluginConfig.Name = "_btnPluginConfig";
            _btnPluginConfig.Size = new Size(75, 23);
            _btnPluginConfig.TabIndex = 20;
            _btnPluginConfig.Text = "&Configure";
            _btnPluginConfig.UseVisualStyleBackColor = true;
            _btnPluginConfig.Click += mPluginConfig_Click;

            // _linkLabel
            _linkLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _linkLabel.AutoSize = true;
            _linkLabel.Location = new Point(259, 94);
            _linkLabel.Name = "_linkLabel";
            _linkLabel.Size = new Size(117, 13);
            _linkLabel.TabIndex = 21;
            _linkLabel.TabStop = true;
            _linkLabel.Text = "www.vendor.example";
            _linkLabel.LinkClicked += mLinkLabel_LinkClicked;

            // HwOptionsCtrl
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_icoTomato);
            Controls.Add(_linkLabel);
            Controls.Add(_lstLinks);
            Controls.Add(_btnAddLink);
            Controls.Add(_btnDelLink);
            Controls.Add(lblDescription);
            Controls.Add(_txtName);
            Controls.Add(lblKeywords);
            Controls.Add(_txtKeywords);
            Controls.Add(lblKeywordSfx);
            Controls.Add(_txtKeywordSfx);
            Controls.Add(lblValueType);
            Controls.Add(_cboDataType);
            Controls.Add(lblBehavior);
            Controls.Add(_cboBehavior);
            Controls.Add(lblUrlExe);
            Controls.Add(_txtUrlExe);
            Controls.Add(lblArgs);
            Controls.Add(_txtArgs);
            Controls.Add(lblPlugin);
            Controls.Add(_cboPlugin);
            Controls.Add(_btnPluginConfig);
            Name = "HwOptionsCtrl";
            Size = new Size(395, 289);
            ((ISupportInitialize)_icoTomato).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
