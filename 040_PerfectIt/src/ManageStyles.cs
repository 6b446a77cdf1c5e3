/*
 * A Windows Forms dialog for working with the styles the style service knows about: it fills a
 * combo box with the style names and lets the user select, create, change, remove, export and
 * import styles. The shared state is model.CurrentStyle, which every action reads or updates
 * before it calls PopulateChecklist to reload the combo box. Work is done through the presenter,
 * the style service or the customisation preparer, which return results matched into success,
 * failure and empty branches. Caught exceptions set HitError, are logged and close the form, so
 * the caller should check HitError and StyleChanged after the dialog closes.
 */
#region References

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.Spelling;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Preferences;
using PerfectIt.Presenters;
using PerfectIt.Properties;

#endregion

namespace PerfectIt
{
  public class ManageStyles : Form
  {
    #region Constructors and Destructors

    /// <summary>
    /// Reloads the style list and selects the current style in it. If the current style was not
    /// among the listed names, the model falls back to StyleListHelper.MyStyleName.
    /// </summary>
    public ManageStyles(AppModel model, IStyleService styleService, ISpellingService spellingService,
      ILoggerService logger, string defaultStyle, UserPreferences oPrefs, string strProgramName,
      IStyleImportExportService styleImportExportService)
    {
      this.InitializeComponent();

      this.strProgramName = strProgramName;

      this.oPrefs = oPrefs;

      this.spellingService = spellingService;
      this.logger = logger;
      this.styleService = styleService;
      this.styleImportExportService = styleImportExportService;

      this.model = model;

      // Both helpers get the same style service as this form, so styles they create or delete show
      // up in the next GetAvailableStyles call.
      this.managePresenter = new ManageStylesPresenter(styleService, this.styleImportExportService);
      this.styleCustomizer = new StyleCustomizationPreparer(styleService);

      Cursor.Current = Cursors.WaitCursor;

      this.strDefaultStyle = defaultStyle;

      this.PopulateChecklist(model.CurrentStyle.Name);

      if (! this.CheckboxMyCheck)
      {
        model.CurrentStyle = StyleListHelper.MyStyleName;
      }

      // When this setting is on, the label text takes the program name, and buttonOK is hidden. In
      // InitializeComponent, buttonOK is the "&Help" button, not the Close button.
      if (Properties.Settings.Default.Solriza)
      {
        //Change some text                     

        this.lblCheck.Text = this.lblCheck.Text.Replace("PerfectIt", this.strProgramName);
        this.buttonOK.Visible = false;
      }

      // Reset last, because setting the combo text in PopulateChecklist can select an item and
      // raise SelectedIndexChanged, which sets this flag even though the user chose nothing.
      this.StyleChanged = false;

      Cursor.Current = Cursors.Default;
    }

    #endregion
    
    #region  Properties
    /// <summary>
    /// True once the user picks an entry in the combo box after construction.
    /// </summary>
    public bool StyleChanged { get; set; }
    #endregion

    #region Methods

    /// <summary>
    /// Rebuilds the combo items from GetAvailableStyles and then sets the visible text when
    /// styleName holds a value; None leaves the text as it is. CheckboxMyCheck is only ever set to
    /// true here, when one of the listed names matches the current style.
    /// </summary>
    private void PopulateChecklist(Option<string> styleName)
    {
      try
      {
        this.comboBoxStyleChooser.Items.Clear();

        var styles = this.styleService.GetAvailableStyles(false);
        foreach (var style in styles)
        {
          //Skip blank style names.
          if (String.IsNullOrEmpty(style))
          {
            continue;
          }

          // Each name is cast to StyleListItem, and the selection handler casts SelectedItem back
          // with "as", so the items must stay of this type.
          this.comboBoxStyleChooser.Items.Add((StyleListItem) style);

          if (style == this.model.CurrentStyle)
          {
            this.CheckboxMyCheck = true;
          }
        }

        styleName.IfSome(t => this.comboBoxStyleChooser.Text = t);
      }
      catch (Exception ex)
      {
        Cursor.Current = Cursors.Default;
        this.HitError = true;
        this.logger.LogDebug(ex);
        // A failure while listing closes the whole dialog, with HitError telling the caller why.
        this.Close();
      }
    }

    /// <summary>
    /// Set by caught exceptions and also copied from child dialogs, so a later successful child
    /// dialog overwrites an earlier true.
    /// </summary>
    public bool HitError { get; set; }
    private string strProgramName;

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
      // WM_NCHITTEST: hit codes HTLEFT (10) through HTBOTTOMRIGHT (17) mark the resize edges and
      // corners. Reporting HTBORDER instead stops the user from resizing the window by dragging
      // its frame.
      if (m.Msg == 0x84 /*NCHITTEST */ )
      {
        var hitTestResult = m.Result.ToInt32();
        if (hitTestResult >= HTLEFT && hitTestResult <= HTBOTTOMRIGHT)
        {
          m.Result = new IntPtr((long) HTBORDER);
        }
      }
    }

    /// <summary>
    /// Updates the model and re-reads whether the newly chosen style is read-only.
    /// </summary>
    private void comboBoxStyleChoose_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.model.CurrentStyle = this.comboBoxStyleChooser.SelectedItem as StyleListItem;
      this.readOnly = this.styleService.IsCurrentStyleReadOnly(this.model.CurrentStyle);
      this.StyleChanged = true;
    }

    private void buttonDetails_Click(object sender, EventArgs e)
    {
      this.CursorWait(() => this.ShowDetails());
    }

    private void ShowDetails()
    {
      try
      {
        // Prepare returns a result with three cases: a prepared style opens the exclusion form, a
        // failure is logged and closes this dialog, and the empty case does nothing.
        this.styleCustomizer.Prepare(this.model.CurrentStyle).Match(
          style => { ShowStyleSheet(style); }, f =>
          {
            this.logger.LogDebug(f.Message);
            this.Close();
          }, () => { });
      }
      catch (Exception ex)
      {
        this.logger.LogDebug(ex);
        this.HitError = true;
        this.Close();
      }
    }

    private void buttonChange_Click(object sender, EventArgs e)
    {
      this.CursorWait(() => this.ChangeStyle());
    }

    private void ChangeStyle()
    {
      // A Test with no check or run types, set to Word edit mode, is built only to hand to the
      // style sheet editor.
      var test = new Test(CheckTypes.None, CheckRunTypes.None, string.Empty,
        this.spellingService, this.logger);
      test.Data.EditMode = EditorMode.Word;

      try
      {
        this.styleCustomizer.Prepare(this.model.CurrentStyle).Match(
          style =>
          {
            // The model takes the prepared style's id before the editor opens, so the editor works
            // on the prepared style and not on the one picked in the combo box.
            this.model.CurrentStyle = style.Id;
            this.CursorWait(() => this.ShowStyleSheetEditor(test));
          }, f =>
          {
            // The failure type text becomes the message box caption.
            DialogHelper.ShowBox(this, f.Message, f.FailureType.ToString(),
              MessageBoxButtons.OK, MessageBoxIcon.None);
            this.Close();
          }, () => { });
      }
      catch (Exception ex)
      {
        this.logger.LogDebug(ex);
        this.HitError = true;
        this.Close();
      }
    }

    /// <summary>
    /// The editor is modal and owned by the window that WinAPI.GetOwnerWindow returns. Afterwards
    /// the list is reloaded so that renamed or changed styles show up.
    /// </summary>
    private void ShowStyleSheetEditor(Test test)
    {
      using (var editor = new StyleSheetEditor(test, this.styleService, this.spellingService, this.logger,
               this.oPrefs, this.model.CurrentStyle, this.strProgramName))
      {
        editor.ShowDialog(WinAPI.GetOwnerWindow());
        this.HitError = editor.HitError;
        this.PopulateChecklist(this.model.CurrentStyle.Name);
      }
    }

    private void buttonCustomise_Click(object sender, EventArgs e)
    {
      // The input box asks for a new name and a base style. The base style starts from the current
      // style.
      using (var dlgInputBox = new InputBoxWithDropDown(this.styleService, this.model.CurrentStyle,
               "Name of the new style:", string.Empty))
      {
        dlgInputBox.StartPosition = FormStartPosition.CenterParent;

        if (DialogHelper.IsYesOrOK(dlgInputBox.ShowDialog(this)))
        {
          var newStyle = new StyleId(dlgInputBox.TextInputted, 0.0m);
          var baseStyle = dlgInputBox.GetSelectedItem();
          // The name is checked before anything is created; an invalid name only shows the
          // warning, and the dialog stays open.
          if (!this.managePresenter.IsValidStyleName(newStyle))
          {
            ErrorDialog(this, newStyle);
            return;
          }

          this.CursorWait(() =>
            this.managePresenter.NewStyle(newStyle, baseStyle).Match(
              style =>
              {
                this.model.CurrentStyle = style.Id;
                // A newly created style is treated as editable without asking the style service.
                this.readOnly = false;
                this.PopulateChecklist(this.model.CurrentStyle.Name);
              }, failure => this.HandleSetFailure(failure), () => { }));
        }
      }
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void buttonRemove_Click(object sender, EventArgs e)
    {
      // Built-in styles cannot be removed; a style that GetStyle cannot find counts as not
      // built-in.
      if (this.IsBuiltInStyle(this.model.CurrentStyle))
      {
        DialogHelper.ShowBox(this, Strings.ErrorStyleManageStyleDelete, string.Empty,
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else
      {
        var result = DialogHelper.ShowBox(this,
          Strings.ErrorStyleManageConfirmDelete + this.model.CurrentStyle.Name + "\'?",
          Strings.ErrorStyleManageDelete, MessageBoxButtons.YesNo, MessageBoxIcon.None);

        if (DialogHelper.IsYesOrOK(result))
        {
          try
          {
            this.CursorWait(() =>
            this.managePresenter.DeleteStyle(this.model.CurrentStyle).Match(
              success =>
              {
                // After a delete the model falls back to the default named style before the list
                // is reloaded, so the combo shows it. The same style is then saved to the user
                // preferences.
                this.model.CurrentStyle = StyleListHelper.MyStyleName;
                this.PopulateChecklist(this.model.CurrentStyle.Name);
                this.oPrefs.CurrentStyle = this.model.CurrentStyle;
              }, failure => { this.Close(); }, () => { }));
          }
          catch (Exception exc)
          {
            this.HitError = true;
            this.logger.LogDebug(exc);
            this.Close();
          }
        }
      }
    }

    /// <summary>
    /// Formats the illegal-name resource with the rejected StyleId, shows a warning and returns the
    /// button pressed.
    /// </summary>
    private static DialogResult ErrorDialog(Control parent, StyleId invalidStyleName)
    {
      return DialogHelper.ShowBox(parent, String.Format(PerfectIt.Properties.Strings.ErrorStyleManageNameIllegal, invalidStyleName),
        PerfectIt.Properties.Strings.ErrorStyleCannotCreateStyle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    private void buttonExport_Click(object sender, EventArgs e)
    {
      //Show a dialog asking if the user wants only standard values
      var exportStandard = DialogHelper.ShowBox(this, Strings.FrmManageStyles_ExportOptionMessage,
        Strings.FrmManageStyles_StyleExportOption,
        MessageBoxButtons.YesNoCancel,
        MessageBoxIcon.Question);

      // Yes exports only the standard values, No exports the differences, and Cancel stops the
      // export before the save dialog appears.
      if (exportStandard == DialogResult.Cancel)
      {
        return;
      }
      var exportDifferences = exportStandard == DialogResult.No;

      var dialogSave = this.PrepareSaveFileDialog();

      var fileName = string.Empty;
      if (DialogHelper.IsYesOrOK(dialogSave.ShowDialog(this)))
      {
        // Path.ChangeExtension with an empty extension leaves a trailing period, so "C:\s\Legal.x"
        // becomes "C:\s\Legal." and then "C:\s\Legal"; the presenter receives the path without an
        // extension.
        fileName = Path.ChangeExtension(dialogSave.FileName, string.Empty).TrimEnd('.');
      }

      // Cancelling the save dialog leaves fileName empty, so nothing is exported.
      if (!string.IsNullOrEmpty(fileName))
      {
        try
        {
          this.CursorWait(() =>
          {
            var success = this.managePresenter.ExportStyle(this.model.CurrentStyle, fileName, exportDifferences);
            success.Match(
                        style => { }, failure => this.HandleExportFailure(failure),
                        () => { });
          }     
          );                  
      }
        catch (Exception exc)
        {
          this.HitError = true;
          this.logger.LogDebug(exc);
          this.Close();
        }
      }
    }

    /// <summary>
    /// The file name is suggested from the current style name plus the sheet extension resource.
    /// </summary>
    private SaveFileDialog PrepareSaveFileDialog()
    {
      var dlgSave = new SaveFileDialog()
      {
        Filter = PerfectIt.Properties.Strings.ManageStyle_Export_Filter,
        Title = PerfectIt.Properties.Strings.ManageStyle_Export_Title,
        FileName = this.model.CurrentStyle.Name + PerfectIt.Properties.Strings.ManageStyle_Extension_Sheet
      };
      return dlgSave;
    }

    private void buttonImport_Click(object sender, EventArgs e)
    {
      // An empty path means the open dialog was cancelled, and the import stops.
      var filename = GetSourceFilePath();

      if (!string.IsNullOrEmpty(filename))
      {
        try
        {
          // The file name without its folder and known extensions becomes the suggested style name
          // in the input box.
          var sStyleName = GetSourceFileName(filename);

          using (var dlgInputBox = new InputBox(PerfectIt.Properties.Strings.ManageStyleReqInput, sStyleName))
          {
            dlgInputBox.StartPosition = FormStartPosition.CenterParent;

            // Cleared so that a cancelled input box leaves no name behind.
            sStyleName = string.Empty;
            if (DialogHelper.IsYesOrOK(dlgInputBox.ShowDialog(this)))
            {
              sStyleName = dlgInputBox.TextInputted;
              if (!this.managePresenter.IsValidStyleName(sStyleName))
              {
                ErrorDialog(this, sStyleName);
                return;
              }

              this.CursorWait(() => {

                // Each Bind runs only if the step before it succeeded. The first failure from
                // reading the file, building the import command or creating the style goes to the
                // failure branch.
                this.styleImportExportService.ImportStyle(filename)
                  .Bind(imported => this.styleService.NewImportStyleCommand(imported, sStyleName))
                  .Bind(command => this.styleService.CreateStyle(command))
                  .Match(style =>
                {
                  // The list is reloaded with the created style's name before the model is pointed
                  // at the name the user typed.
                  this.PopulateChecklist(style.Id.Name);
                  this.model.CurrentStyle = sStyleName;
                  this.readOnly = this.styleService.IsCurrentStyleReadOnly(this.model.CurrentStyle);
                }, failure =>
                {
                  // On failure, the file is read again to choose the message: files with the
                  // legacy end-of-settings marker get the legacy warning, and all others get the
                  // illegal-name warning.
                  if (this.IsLegacyPerfectItFile(filename))
                  {
                    DialogHelper.ShowBox(this, PerfectIt.Properties.Strings.ErrorStyleImportLegacy,
                      PerfectIt.Properties.Strings.ErrorStyleCannotImportStyle,
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  }
                  else
                    ErrorDialog(this, sStyleName);
                });
              });
            }
          }
        }
        catch (Exception exc)
        {
          this.HitError = true;
          this.logger.LogDebug(exc);
          this.Close();
        }
      }
    }

    /// <summary>
    /// Reads the whole file with Windows-1252 encoding and returns an empty string when the file
    /// does not exist.
    /// </summary>
    private static string ReadFile(string fileName)
    {
      var content = string.Empty;
      if (File.Exists(fileName))
      {
        using (var reader = new StreamReader(fileName, Encoding.GetEncoding(1252)))
        {
          content = reader.ReadToEnd();
        }
      }

      return content;
    }

    /// <summary>
    /// True when the file text contains Sect.EndOfSettings anywhere. A missing file reads as empty,
    /// so it returns false.
    /// </summary>
    public bool IsLegacyPerfectItFile(string fileFullname)
    {
      var sContent = ReadFile(fileFullname);
      var sEndOfSetting = Sect.EndOfSettings;
      var i = sContent.IndexOf(sEndOfSetting);

      return i > -1;
    }

    private static string GetSourceFileName(string sFileName)
    {
      // Keeps the text after the last backslash. With no backslash, LastIndexOf gives -1, the
      // start becomes 0 and the whole string is kept.
      var fileName = 
      sFileName.Substring(sFileName.LastIndexOf(@"\") + 1,
        sFileName.Length - (sFileName.LastIndexOf(@"\") + 1));

      // Each extension resource is removed wherever it occurs in the name, not only at its end.
      fileName = fileName.Replace(PerfectIt.Properties.Strings.ManageStyle_Extension_Sheet, string.Empty);
      fileName = fileName.Replace(PerfectIt.Properties.Strings.ManageStyle_Export_Extension_Sheet, string.Empty);
      fileName = fileName.Replace(PerfectIt.Properties.Strings.ManageStyle_Export_Extension_Settings, string.Empty);
      fileName = fileName.Replace(PerfectIt.Properties.Strings.ManageStyle_Export_Extension_Library, string.Empty);

      return fileName;
    }

    private string GetSourceFilePath()
    {
      var dlgOpen = new OpenFileDialog()
      {
        Filter = PerfectIt.Properties.Strings.ManageStyle_Import_Filter,
        Title = PerfectIt.Properties.Strings.ManageStyle_Import_Title
      };

      var fileFullname = string.Empty;
      if (DialogHelper.IsYesOrOK(dlgOpen.ShowDialog(this)))
      {
        fileFullname = dlgOpen.FileName;
      }

      return fileFullname;
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      DialogHelper.ShowBox(this,
        Strings.ErrorStyleManageDontValidateWords,
        Strings.ErrorStyleManageNote,
        MessageBoxButtons.OK, MessageBoxIcon.None);
    }

    /// <summary>
    /// Wired to the "&amp;Help" button in InitializeComponent. Any exception thrown while opening
    /// the help sets HitError and closes the dialog.
    /// </summary>
    private void buttonSupportCentre_Click(object sender, EventArgs e)
    {
      try
      {
        Help.BuildingAStyle();
      }
      catch (Exception exc)
      {
        this.HitError = true;
        this.logger.LogDebug(exc);
        this.Close();
      }
    }

    /// <summary>
    /// GetStyle returns an option: a found style reports its own flag, and an unknown id gives
    /// false.
    /// </summary>
    public bool IsBuiltInStyle(StyleId styleId)
    {
      var style = this.styleService.GetStyle(styleId);

      return style.Match(e => e.IsBuiltInStyle, () => false);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places the controls and wires the buttons. The "Support Centre" button calls
    /// buttonHelp_Click, "&amp;Help" calls buttonSupportCentre_Click, "Close" (button2) calls
    /// buttonOK_Click, and "Add text to exclude..." (button1) calls buttonChange_Click.
    /// </summary>
    private void InitializeComponent()
    {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageStyles));
		this.gbCurrentStyle = new System.Windows.Forms.GroupBox();
		this.lblEditStyle = new System.Windows.Forms.Label();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.buttonExport = new System.Windows.Forms.Button();
		this.buttonImport = new System.Windows.Forms.Button();
		this.buttonSupportCentre = new System.Windows.Forms.Button();
		this.buttonRemove = new System.Windows.Forms.Button();
		this.buttonCustomise = new System.Windows.Forms.Button();
		this.comboBoxStyleChooser = new PerfectIt.CustomControls.ExComboBox();
		this.lblChooseAStyle = new System.Windows.Forms.Label();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.label8 = new System.Windows.Forms.Label();
		this.btnDetails = new System.Windows.Forms.Button();
		this.lblCheck = new System.Windows.Forms.Label();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.buttonOK = new System.Windows.Forms.Button();
		this.gbCurrentStyle.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.SuspendLayout();
		// 
		// gbCurrentStyle
		// 
		this.gbCurrentStyle.Controls.Add(this.lblEditStyle);
		this.gbCurrentStyle.Location = new System.Drawing.Point(12, 18);
		this.gbCurrentStyle.Margin = new System.Windows.Forms.Padding(2);
		this.gbCurrentStyle.Name = "gbCurrentStyle";
		this.gbCurrentStyle.Padding = new System.Windows.Forms.Padding(2);
		this.gbCurrentStyle.Size = new System.Drawing.Size(422, 68);
		this.gbCurrentStyle.TabIndex = 0;
		this.gbCurrentStyle.TabStop = false;
		this.gbCurrentStyle.Text = "Current style";
		// 
		// lblEditStyle
		// 
		this.lblEditStyle.Location = new System.Drawing.Point(5, 22);
		this.lblEditStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		this.lblEditStyle.Name = "lblEditStyle";
		this.lblEditStyle.Size = new System.Drawing.Size(409, 42);
		this.lblEditStyle.TabIndex = 0;
		this.lblEditStyle.Text = "To change a style, choose \"Change\".\r\nTo create a new style that uses an existing" +
    " style as a base, choose \"Create Style\".";
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.buttonExport);
		this.groupBox2.Controls.Add(this.buttonImport);
		this.groupBox2.Controls.Add(this.buttonSupportCentre);
		this.groupBox2.Controls.Add(this.buttonRemove);
		this.groupBox2.Controls.Add(this.buttonCustomise);
		this.groupBox2.Controls.Add(this.comboBoxStyleChooser);
		this.groupBox2.Controls.Add(this.lblChooseAStyle);
		this.groupBox2.Location = new System.Drawing.Point(12, 101);
		this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
		this.groupBox2.Size = new System.Drawing.Size(422, 98);
		this.groupBox2.TabIndex = 1;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Create a new style";
		// 
		// buttonExport
		// 
		this.buttonExport.Location = new System.Drawing.Point(6, 58);
		this.buttonExport.Margin = new System.Windows.Forms.Padding(2);
		this.buttonExport.Name = "buttonExport";
		this.buttonExport.Size = new System.Drawing.Size(76, 30);
		this.buttonExport.TabIndex = 6;
		this.buttonExport.Text = "&Export...";
		this.buttonExport.UseVisualStyleBackColor = true;
		this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
		// 
		// buttonImport
		// 
		this.buttonImport.Location = new System.Drawing.Point(88, 58);
		this.buttonImport.Margin = new System.Windows.Forms.Padding(2);
		this.buttonImport.Name = "buttonImport";
		this.buttonImport.Size = new System.Drawing.Size(76, 30);
		this.buttonImport.TabIndex = 5;
		this.buttonImport.Text = "&Import...";
		this.buttonImport.UseVisualStyleBackColor = true;
		this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
		// 
		// buttonSupportCentre
		// 
		this.buttonSupportCentre.Location = new System.Drawing.Point(168, 58);
		this.buttonSupportCentre.Margin = new System.Windows.Forms.Padding(0);
		this.buttonSupportCentre.Name = "buttonSupportCentre";
		this.buttonSupportCentre.Size = new System.Drawing.Size(88, 30);
		this.buttonSupportCentre.TabIndex = 4;
		this.buttonSupportCentre.Text = "Support Centre";
		this.buttonSupportCentre.UseVisualStyleBackColor = true;
		this.buttonSupportCentre.Click += new System.EventHandler(this.buttonHelp_Click);
		// 
		// buttonRemove
		// 
		this.buttonRemove.Location = new System.Drawing.Point(259, 58);
		this.buttonRemove.Margin = new System.Windows.Forms.Padding(2);
		this.buttonRemove.Name = "buttonRemove";
		this.buttonRemove.Size = new System.Drawing.Size(76, 30);
		this.buttonRemove.TabIndex = 3;
		this.buttonRemove.Text = "&Remove";
		this.buttonRemove.UseVisualStyleBackColor = true;
		this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
		// 
		// buttonCustomise
		// 
		this.buttonCustomise.Location = new System.Drawing.Point(339, 58);
		this.buttonCustomise.Margin = new System.Windows.Forms.Padding(2);
		this.buttonCustomise.Name = "buttonCustomise";
		this.buttonCustomise.Size = new System.Drawing.Size(76, 30);
		this.buttonCustomise.TabIndex = 2;
		this.buttonCustomise.Text = "&Customise";
		this.buttonCustomise.UseVisualStyleBackColor = true;
		this.buttonCustomise.Click += new System.EventHandler(this.buttonCustomise_Click);
		// 
		// comboBoxStyleChooser
		// 
		this.comboBoxStyleChooser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxStyleChooser.FormattingEnabled = true;
		this.comboBoxStyleChooser.ItemHeight = 13;
		this.comboBoxStyleChooser.Location = new System.Drawing.Point(198, 24);
		this.comboBoxStyleChooser.Margin = new System.Windows.Forms.Padding(2);
		this.comboBoxStyleChooser.Name = "comboBoxStyleChooser";
		this.comboBoxStyleChooser.Size = new System.Drawing.Size(215, 23);
		this.comboBoxStyleChooser.TabIndex = 0;
		this.comboBoxStyleChooser.SelectedIndexChanged += new System.EventHandler(this.comboBoxStyleChoose_SelectedIndexChanged);
		// 
		// lblChooseAStyle
		// 
		this.lblChooseAStyle.Location = new System.Drawing.Point(9, 28);
		this.lblChooseAStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		this.lblChooseAStyle.Name = "lblChooseAStyle";
		this.lblChooseAStyle.Size = new System.Drawing.Size(176, 22);
		this.lblChooseAStyle.TabIndex = 1;
		this.lblChooseAStyle.Text = "Style to create from:";
		// 
		// groupBox3
		// 
		this.groupBox3.Controls.Add(this.label8);
		this.groupBox3.Controls.Add(this.btnDetails);
		this.groupBox3.Controls.Add(this.lblCheck);
		this.groupBox3.Controls.Add(this.button1);
		this.groupBox3.Location = new System.Drawing.Point(12, 208);
		this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
		this.groupBox3.Size = new System.Drawing.Size(422, 98);
		this.groupBox3.TabIndex = 2;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Change an existing style";
		// 
		// label8
		// 
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(9, 61);
		this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(99, 15);
		this.label8.TabIndex = 10;
		this.label8.Text = "Add text to exclude";
		// 
		// btnDetails
		// 
		this.btnDetails.Location = new System.Drawing.Point(198, 56);
		this.btnDetails.Margin = new System.Windows.Forms.Padding(2);
		this.btnDetails.Name = "btnDetails";
		this.btnDetails.Size = new System.Drawing.Size(218, 30);
		this.btnDetails.TabIndex = 9;
		this.btnDetails.Text = "Customise...";
		this.btnDetails.UseVisualStyleBackColor = true;
		this.btnDetails.Click += new System.EventHandler(this.buttonDetails_Click);
		// 
		// lblCheck
		// 
		this.lblCheck.AutoSize = true;
		this.lblCheck.Location = new System.Drawing.Point(9, 28);
		this.lblCheck.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		this.lblCheck.Name = "lblCheck";
		this.lblCheck.Size = new System.Drawing.Size(49, 15);
		this.lblCheck.TabIndex = 7;
		this.lblCheck.Text = "Details";
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(198, 20);
		this.button1.Margin = new System.Windows.Forms.Padding(2);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(218, 30);
		this.button1.TabIndex = 4;
		this.button1.Text = "Add text to exclude...";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.buttonChange_Click);
		// 
		// button2
		// 
		this.button2.Location = new System.Drawing.Point(260, 310);
		this.button2.Margin = new System.Windows.Forms.Padding(2);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(85, 30);
		this.button2.TabIndex = 4;
		this.button2.Text = "Close";
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += new System.EventHandler(this.buttonOK_Click);
		// 
		// buttonOK
		// 
		this.buttonOK.Location = new System.Drawing.Point(349, 310);
		this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(85, 30);
		this.buttonOK.TabIndex = 5;
		this.buttonOK.Text = "&Help";
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += new System.EventHandler(this.buttonSupportCentre_Click);
		// 
		// ManageStyles
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(446, 348);
		this.Controls.Add(this.buttonOK);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.groupBox3);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.gbCurrentStyle);
		this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Margin = new System.Windows.Forms.Padding(2);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ManageStyles";
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Manage styles";
		this.gbCurrentStyle.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.groupBox3.ResumeLayout(false);
		this.groupBox3.PerformLayout();
		this.ResumeLayout(false);

    }

    #region Methods

    /// <summary>
    /// Makes the prepared style current, opens the text-to-exclude form for it and the model's
    /// current check, then copies that form's HitError and reloads the list.
    /// </summary>
    private void ShowStyleSheet(StyleDefinition style)
    {
      this.model.CurrentStyle = style.Id;
      using (var frmTxtExclude = new TextToExclude(this.styleService, this.model.CurrentStyle,
               this.model.CurrentCheck))
      {
        frmTxtExclude.StartPosition = FormStartPosition.CenterParent;
        frmTxtExclude.ShowDialog();
        this.HitError = frmTxtExclude.HitError;
        this.PopulateChecklist(this.model.CurrentStyle.Name);
      }
    }

    #endregion

    #region Fields

    /// <summary>
    /// Shows the export failure message with its failure type as the caption.
    /// </summary>
    private void HandleExportFailure(Failure failure)
    {
      DialogHelper.ShowBox(this, failure.Message, failure.FailureType.ToString(),
        MessageBoxButtons.OK, MessageBoxIcon.None);
    }

    /// <summary>
    /// Shows the failure message with no caption.
    /// </summary>
    private void HandleSetFailure(Failure e)
    {
      DialogHelper.ShowBox(this, e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
    }

    /// <summary>
    /// Win32 hit-test codes used by WndProc; the range 10 to 17 covers all eight resize edges and
    /// corners.
    /// </summary>
    private const int HTLEFT = 10;
    private const int HTBOTTOMRIGHT = 17;
    private const int HTBORDER = 18;

    /// <summary>
    /// Stored from the constructor and exposed as a public field.
    /// </summary>
    public string strDefaultStyle;
    private readonly ISpellingService spellingService;
    private readonly ILoggerService logger;
    private readonly IStyleService styleService;
    private readonly IStyleImportExportService styleImportExportService;
    private readonly ManageStylesPresenter managePresenter;
    private readonly UserPreferences oPrefs;
    private readonly AppModel model;
    private readonly StyleCustomizationPreparer styleCustomizer;
    /// <summary>
    /// Recomputed whenever the selection changes or a style is created or imported.
    /// </summary>
    public bool readOnly;
    /// <summary>
    /// Tracks whether the current style appeared in the combo list; the constructor reads it after
    /// the first reload.
    /// </summary>
    private bool CheckboxMyCheck;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox gbCurrentStyle;
    private System.Windows.Forms.Label lblEditStyle;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button buttonExport;
    private System.Windows.Forms.Button buttonImport;
    private System.Windows.Forms.Button buttonSupportCentre;
    private System.Windows.Forms.Button buttonRemove;
    private System.Windows.Forms.Button buttonCustomise;
    private System.Windows.Forms.Label lblChooseAStyle;
    private PerfectIt.CustomControls.ExComboBox comboBoxStyleChooser;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label lblCheck;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Button btnDetails;
    private System.Windows.Forms.Button button1;

    #endregion

    #endregion
  }
}
