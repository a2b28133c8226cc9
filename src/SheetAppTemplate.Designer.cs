using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
  public partial class SheetAppTemplate : UserControl
  {
    public const int SheetType = 2;
    private FormProject fProject;

    private Logger Log;

    private ToolChain toolChain;

    public ProjectTemplate ProjectTemplate;

    private System.ComponentModel.IContainer components;

    private System.IO.FileSystemWatcher fswTemplates;

    private Label lActiveTemplate;

    public ListBox lbAvailableTemplates;

    public Label lActiveTemplateName;

    private Label lTemplateFilter;

    private ComboBox cbTemplateFilter;

    private System.Windows.Forms.Button btSelectTemplate;

    private System.Windows.Forms.Label lAvailableTemplates;

    /// <summary>
    /// Constructor
    /// </summary>
    public SheetAppTemplate(FormProject fProject)
    {
      this.InitializeComponent();

      this.fProject = fProject;
      this.Log = fProject.Log;
      this.toolChain = new ToolChain(fProject, this.Log, ".");

      // combobox for template filter
      string[] Templates = null;
      try
      {
        Templates = Directory.GetFileSystemEntries(Settings.BuildEnvironment.TemplatePath, "*NT-ware*.abt"); // get all ABTs for MultiTech and MultiTech 2
      }
      catch (Exception)
      {
      }
      this.cbTemplateFilter.Items.Add(new cbTemplateItem("Show all templates", cbTemplateItem.Types.ANY));
      if (Templates != null && Templates.Length > 0)
      {
        this.cbTemplateFilter.Items.Add(new cbTemplateItem("Templates for MultiTech", cbTemplateItem.Types.CORE));                                            // MultiTech
        this.cbTemplateFilter.Items.Add(new cbTemplateItem("Templates for MultiTech 2, USB Front Reader, Slim", cbTemplateItem.Types.NANO));                  // MultiTech2
      }
      else
      {
        this.cbTemplateFilter.Items.Add(new cbTemplateItem("Templates for Core Module, MultiTech, SmartCard", cbTemplateItem.Types.CORE));                    // Nordpol
        this.cbTemplateFilter.Items.Add(new cbTemplateItem("Templates for Mini Reader", cbTemplateItem.Types.MINI));                                          // SmartBox (MiniReader, PalonX2, PalonX2Vario)
        this.cbTemplateFilter.Items.Add(new cbTemplateItem("Templates for Nano Module, MultiTech 2, MultiTech 3, Palon, USB Front Reader, Slim", cbTemplateItem.Types.NANO)); // Nano
      }
      this.cbTemplateFilter.Items.Add(new cbTemplateItem("Universal templates (MultiBIX)", cbTemplateItem.Types.MULTI));

      // No template selected
      this.ProjectTemplate = null;
      this.lActiveTemplateName.Text = "";

      try
      {
        this.fswTemplates.Path = Settings.BuildEnvironment.TemplatePath;
        this.fswTemplates.EnableRaisingEvents = true;
        this.cbTemplateFilter.SelectedIndex = 0;
      }
      catch (Exception)
      {
        this.Log.WriteLine("Directory \"" + Settings.BuildEnvironment.TemplatePath + "\" was not found.");
      }
    }

    /// <summary>
    /// load the template if there is only one in the list
    /// </summary>
    public bool LoadIfOnlyOneTemplate()
    {
      // only one item available
      if (this.lbAvailableTemplates.Items.Count != 1)
        return false;

      this.lbAvailableTemplates.SelectedIndex = 0;      
      this.fProject.SetTemplate((ProjectTemplate)this.lbAvailableTemplates.SelectedItem);
      return true;
    }

    /// <summary>
    /// write control data to project file
    /// </summary>
    public void Serialize(ProjectWriter bw)
    {
      bw.DescendStructure("Template");

      bool TemplateSelected = (this.ProjectTemplate != null);
      bw.WriteBool(TemplateSelected, "TemplateSelected");

      if (TemplateSelected)
        this.ProjectTemplate.Serialize(bw);

      bw.AscendStructure();
    }

    /// <summary>
    /// read control data from project file
    /// </summary>
    public void Deserialize(ProjectReader br)
    {
      if (!br.ReadBool())
        return;

      this.SetTemplate(new ProjectTemplate(br));

      this.ScanForInputFiles();
    }

    /// <summary>
    /// take over a specific template
    /// </summary>
    public void SetTemplate(ProjectTemplate Template)
    {
      this.ProjectTemplate = Template;
      this.lActiveTemplateName.Text = this.ProjectTemplate.ToString();
      this.lAvailableTemplates.Text = "Templates compatible to this project:";
      this.btSelectTemplate.Text = "Update Template";
    }

    /// <summary>
    /// event handler: one or more templates have changed
    /// this initiates a rescanning of the template directory
    /// </summary>
    private void fswTemplates_Changed(object sender, FileSystemEventArgs e)
    {
      this.ScanForInputFiles();
    }

    /// <summary>
    /// event handler: one or more templates have been renamed
    /// this initiates a rescanning of the template directory
    /// </summary>
    private void fswTemplates_Renamed(object sender, RenamedEventArgs e)
    {
      this.ScanForInputFiles();
    }

    /// <summary>
    /// event handler: filter setttings changed
    /// </summary>
    private void cbTemplateFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.ScanForInputFiles();
    }

    /// <summary>
    /// scan for templates (.abt) in the TemplatePath
    /// templates matching the filter and compatible to the project are added to lbAvailableTemplates
    /// </summary>
    public void ScanForInputFiles()
    {
      void ShowCompatible(ProjectTemplate Template, bool IsCompatible)
      {
        this.Log.WriteLine(IsCompatible ? "OK" : "Not compatible to this project.");
      }

      this.lbAvailableTemplates.Items.Clear();

      // Read all template (ending .abt) in template directory
      string[] Files;
      try
      {
        this.Log.WriteLine("Searching for available templates:");
        if (!Directory.Exists(Settings.BuildEnvironment.TemplatePath))
          throw new ApplicationException("");
        Files = Directory.GetFiles(Settings.BuildEnvironment.TemplatePath);
      }
      catch (Exception)
      {
        this.Log.WriteLine("Unable to scan path \"" + Settings.BuildEnvironment.TemplatePath + "\".");
        return;
      }

      foreach (string FilePath in Files)
      {
        string FileName = System.IO.Path.GetFileName(FilePath);

        try
        {
          if (System.IO.Path.GetExtension(FilePath).ToLower() == ".abt")
          {
            cbTemplateItem.Types TemplateType = ((cbTemplateItem)this.cbTemplateFilter.Items[this.cbTemplateFilter.SelectedIndex]).Type;
            int HardwareChar = ProjectTemplate.GetHardwareChar(FilePath);
            // filter by current selection in combobox
            if (TemplateType == cbTemplateItem.Types.ANY ||                                       // no specific type requested
                (TemplateType == cbTemplateItem.Types.CORE  && HardwareChar == 'C') ||            // filter MultiTech
                (TemplateType == cbTemplateItem.Types.MINI  && HardwareChar == 'M') ||            // filter Palon/MiniReader
                (TemplateType == cbTemplateItem.Types.NANO  && HardwareChar == 'N') ||            // filter Nano/Palon
                (TemplateType == cbTemplateItem.Types.MULTI && HardwareChar == 'x' ))             // filter Multi
            {
              this.Log.Write("File \"" + FileName + "\": ");
              ProjectTemplate Template = new ProjectTemplate(FilePath);
              bool IsCompatible = (this.ProjectTemplate == null) || (this.ProjectTemplate.CustomType == Template.CustomType);
              if (IsCompatible)
                this.lbAvailableTemplates.Items.Add(Template);

              ShowCompatible(Template, IsCompatible);
            }
          }
        }
        catch (Exception Ex)
        {
          this.Log.WriteLine("File \"" + FileName + "\" does not match criteria for an template due to " + Ex.Message);
        }
      }

      if (this.lbAvailableTemplates.Items.Count == 0)
        this.Log.WriteLine("No templates found.");
    }

    /// <summary>
    /// handle button SelectTemplate click
    /// </summary>
    private void btSelectTemplate_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.ProjectTemplate == null)
        {
          this.Log.Write("Select template: ");
          this.fProject.SetTemplate((ProjectTemplate)this.lbAvailableTemplates.SelectedItem);
          this.Log.WriteLine("OK");
          this.ScanForInputFiles();
        }
        else
        {
          this.Log.Write("Update template: ");
          this.fProject.UpdateTemplate((ProjectTemplate)this.lbAvailableTemplates.SelectedItem);
          this.Log.WriteLine("OK");
        }
      }
      catch (Exception ex)
      {
        this.Log.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// A doubleclick on the listbox behaves the same as pressing the button
    /// </summary>
    private void lbAvailableTemplates_DoubleClick(object sender, EventArgs e)
    {
      this.btSelectTemplate_Click(null, null); // behaves the same
    }

    /// <summary>
    /// Helper class to diffentiate between multiple templates in the filter box
    /// </summary>
    private class cbTemplateItem
    {
      public string Text;
      public Types Type;

      public enum Types
      {
        ANY,
        CORE,
        MINI,
        NANO,
        MULTI
      }

      public cbTemplateItem(string Text, Types Type)
      {
        this.Text = Text;
        this.Type = Type;
      }

      public override string ToString()
      {
        return this.Text;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.lAvailableTemplates = new System.Windows.Forms.Label();
            this.fswTemplates = new System.IO.FileSystemWatcher();
            this.lbAvailableTemplates = new System.Windows.Forms.ListBox();
            this.btSelectTemplate = new System.Windows.Forms.Button();
            this.lActiveTemplateName = new System.Windows.Forms.Label();
            this.lActiveTemplate = new System.Windows.Forms.Label();
            this.cbTemplateFilter = new System.Windows.Forms.ComboBox();
            this.lTemplateFilter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fswTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // lAvailableTemplates
            // 
            this.lAvailableTemplates.AutoSize = true;
            this.lAvailableTemplates.Location = new System.Drawing.Point(18, 70);
            this.lAvailableTemplates.Name = "lAvailableTemplates";
            this.lAvailableTemplates.Size = new System.Drawing.Size(105, 13);
            this.lAvailableTemplates.TabIndex = 2;
            this.lAvailableTemplates.Text = "Available Templates:";
            // 
            // fswTemplates
            // 
            this.fswTemplates.EnableRaisingEvents = true;
            this.fswTemplates.SynchronizingObject = this;
            this.fswTemplates.Changed += new System.IO.FileSystemEventHandler(this.fswTemplates_Changed);
            this.fswTemplates.Created += new System.IO.FileSystemEventHandler(this.fswTemplates_Changed);
            this.fswTemplates.Deleted += new System.IO.FileSystemEventHandler(this.fswTemplates_Changed);
            this.fswTemplates.Renamed += new System.IO.RenamedEventHandler(this.fswTemplates_Renamed);
            // 
            // lbAvailableTemplates
            // 
            this.lbAvailableTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAvailableTemplates.FormattingEnabled = true;
            this.lbAvailableTemplates.HorizontalExtent = 1000;
            this.lbAvailableTemplates.HorizontalScrollbar = true;
            this.lbAvailableTemplates.Location = new System.Drawing.Point(21, 86);
            this.lbAvailableTemplates.Name = "lbAvailableTemplates";
            this.lbAvailableTemplates.Size = new System.Drawing.Size(436, 160);
            this.lbAvailableTemplates.Sorted = true;
            this.lbAvailableTemplates.TabIndex = 23;
            this.lbAvailableTemplates.DoubleClick += new System.EventHandler(this.lbAvailableTemplates_DoubleClick);
            // 
            // btSelectTemplate
            // 
            this.btSelectTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectTemplate.Location = new System.Drawing.Point(354, 250);
            this.btSelectTemplate.Name = "btSelectTemplate";
            this.btSelectTemplate.Size = new System.Drawing.Size(103, 38);
            this.btSelectTemplate.TabIndex = 24;
            this.btSelectTemplate.Text = "Select Template";
            this.btSelectTemplate.UseVisualStyleBackColor = true;
            this.btSelectTemplate.Click += new System.EventHandler(this.btSelectTemplate_Click);
            // 
            // lActiveTemplateName
            // 
            this.lActiveTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lActiveTemplateName.BackColor = System.Drawing.Color.Gainsboro;
            this.lActiveTemplateName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lActiveTemplateName.Location = new System.Drawing.Point(21, 310);
            this.lActiveTemplateName.Name = "lActiveTemplateName";
            this.lActiveTemplateName.Size = new System.Drawing.Size(436, 17);
            this.lActiveTemplateName.TabIndex = 107;
            this.lActiveTemplateName.Text = "?";
            this.lActiveTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lActiveTemplate
            // 
            this.lActiveTemplate.AutoSize = true;
            this.lActiveTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lActiveTemplate.Location = new System.Drawing.Point(18, 291);
            this.lActiveTemplate.Name = "lActiveTemplate";
            this.lActiveTemplate.Size = new System.Drawing.Size(103, 13);
            this.lActiveTemplate.TabIndex = 106;
            this.lActiveTemplate.Text = "Active Template:";
            this.lActiveTemplate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbTemplateFilter
            // 
            this.cbTemplateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTemplateFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplateFilter.FormattingEnabled = true;
            this.cbTemplateFilter.Location = new System.Drawing.Point(21, 42);
            this.cbTemplateFilter.Name = "cbTemplateFilter";
            this.cbTemplateFilter.Size = new System.Drawing.Size(436, 21);
            this.cbTemplateFilter.TabIndex = 108;
            this.cbTemplateFilter.SelectedIndexChanged += new System.EventHandler(this.cbTemplateFilter_SelectedIndexChanged);
            // 
            // lTemplateFilter
            // 
            this.lTemplateFilter.AutoSize = true;
            this.lTemplateFilter.Location = new System.Drawing.Point(18, 26);
            this.lTemplateFilter.Name = "lTemplateFilter";
            this.lTemplateFilter.Size = new System.Drawing.Size(84, 13);
            this.lTemplateFilter.TabIndex = 109;
            this.lTemplateFilter.Text = "Filter Templates:";
            // 
            // SheetAppTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lTemplateFilter);
            this.Controls.Add(this.cbTemplateFilter);
            this.Controls.Add(this.lActiveTemplateName);
            this.Controls.Add(this.lActiveTemplate);
            this.Controls.Add(this.btSelectTemplate);
            this.Controls.Add(this.lbAvailableTemplates);
            this.Controls.Add(this.lAvailableTemplates);
            this.Name = "SheetAppTemplate";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.fswTemplates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
  }
}
