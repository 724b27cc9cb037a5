/*
 * Collects six tool-window settings on a wizard page through ValueEditor controls, each paired
 * with a label: two GUIDs, a VsDockStyle, a ToolWindowOrientation and two booleans.
 * InitializeComponent lays the editors out with no value type and no converter. Only when the page
 * receives a non-null Site does the Site setter give each editor its type and converter, a custom
 * editor for the two GUIDs, and a place in the site's container. Each editor's ValueChanged
 * handler copies its current value into the page's DictionaryService under the matching property
 * name. The properties read the editors' Value, and the writable ones feed text back through the
 * editor's TextBox for its converter to parse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using VSSDKAssist.Recipes.Common.Converters;
using VSSDKAssist.Recipes.Common.Editors;
using VSSDKAssist.Recipes.Common.CustomPages;
using Microsoft.Practices.WizardFramework;

namespace VSSDKAssist.Recipes.CreateVSToolWindow
{
    /// <summary>
    /// This class represents the CreateVSToolWindowCP3 control.
    /// </summary>
    public class CreateVSToolWindowCP3 : WizardPageBase
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDockStyle;
        private Microsoft.Practices.WizardFramework.ValueEditor veDockStyle;
        private System.Windows.Forms.Label lblWindow;
        private Microsoft.Practices.WizardFramework.ValueEditor veWindowGUID;
        private System.Windows.Forms.Label lblContextUI;
        private Microsoft.Practices.WizardFramework.ValueEditor veUIContextGUID;
        private System.Windows.Forms.Label lblMultiInstances;
        private Microsoft.Practices.WizardFramework.ValueEditor veMultiInstances;
        private System.Windows.Forms.Label lblOrientation;
        private Microsoft.Practices.WizardFramework.ValueEditor veOrientation;
        private System.Windows.Forms.Label lblTransient;
        private Microsoft.Practices.WizardFramework.ValueEditor veTransient;
        #endregion

        #region Constructor
        /// <summary>
        /// The default constructor. VS uses this constructor during
        /// deserialization
        /// </summary>
        public CreateVSToolWindowCP3()
        {
        }

        /// <summary>
        /// Creates a new CreateVSToolWindowCP3 control.
        /// </summary>
        public CreateVSToolWindowCP3(WizardForm wizard)
            : base(wizard)
        {
            // The parameterless constructor skips this call and leaves every editor field null,
            // yet both the properties and the Site setter dereference those fields.
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public Guid WindowGuid
        {
            get { return (Guid)veWindowGUID.Value; }
            // The setter discards its value, so WindowGuid can change only through the editor
            // itself; UIContextGuid below works the same way.
            set {}// readonly
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public Guid UIContextGuid
        {
            get { return (Guid)veUIContextGUID.Value; }
            set { }// readonly
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public VsDockStyle DockStyle
        {
            get { return (VsDockStyle)veDockStyle.Value; }
            // The value goes in as text, an enum member becoming its name through ToString. The
            // EnumConverter installed in the Site setter turns that name back into a VsDockStyle
            // for Value.
            set { veDockStyle.TextBox.Text = value.ToString(); }
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public ToolWindowOrientation Orientation
        {
            get { return (ToolWindowOrientation)veOrientation.Value; }
            set { veOrientation.TextBox.Text = value.ToString(); }
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public bool MultiInstances
        {
            get { return (bool)veMultiInstances.Value; }
            // For example, true becomes "True", which the BooleanConverter installed in the Site
            // setter parses back, so the getter's (bool) cast sees a bool again.
            set { veMultiInstances.TextBox.Text = value.ToString(); }
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public bool Transient
        {
            get { return (bool)veTransient.Value; }
            set { veTransient.TextBox.Text = value.ToString(); }
        }
        #endregion

        #region Overriden Properties
        public override ISite Site
        {
            get { return base.Site; }
            set 
            { 
                // The base Site is assigned first because the steps below reach
                // base.Site.Container.
                base.Site = value;
                // A null Site means the page is being unsited, and the editors are then left as
                // they are.
                if (value != null)
                {
                    // Each editor is set up between BeginInit and EndInit, so its ValueType,
                    // container membership and converter are all in place before EndInit.
                    // InitializeComponent left ValueType and ConverterInstance null, so until this
                    // block runs the editors have no type to convert their text into.
                    veUIContextGUID.BeginInit();
                    veUIContextGUID.ValueType = typeof(Guid);
                    base.Site.Container.Add(veUIContextGUID);
                    // Only the two GUID editors get a custom EditorInstance; the enum and bool
                    // editors get only a converter.
                    veUIContextGUID.EditorInstance = new UIContextGuidEditor();
                    veUIContextGUID.ConverterInstance = new UIContextGuidConverter();
                    veUIContextGUID.EndInit();
                    veWindowGUID.BeginInit();
                    veWindowGUID.ValueType = typeof(Guid);
                    base.Site.Container.Add(veWindowGUID);
                    veWindowGUID.EditorInstance = new WindowGuidEditor();
                    veWindowGUID.ConverterInstance = new WindowGuidConverter();
                    veWindowGUID.EndInit();
                    veDockStyle.BeginInit();
                    veDockStyle.ValueType = typeof(VsDockStyle);
                    base.Site.Container.Add(veDockStyle);
                    veDockStyle.ConverterInstance = new EnumConverter(typeof(VsDockStyle));
                    veDockStyle.EndInit();
                    veTransient.BeginInit();
                    veTransient.ValueType = typeof(bool);
                    base.Site.Container.Add(veTransient);
                    veTransient.ConverterInstance = new BooleanConverter();
                    veTransient.EndInit();
                    veOrientation.BeginInit();
                    veOrientation.ValueType = typeof(ToolWindowOrientation);
                    base.Site.Container.Add(veOrientation);
                    veOrientation.ConverterInstance = new EnumConverter(typeof(ToolWindowOrientation));
                    veOrientation.EndInit();
                    veMultiInstances.BeginInit();
                    veMultiInstances.ValueType = typeof(bool);
                    base.Site.Container.Add(veMultiInstances);
                    veMultiInstances.ConverterInstance = new BooleanConverter();
                    veMultiInstances.EndInit();
                }
            }
        }
        #endregion	
		
        #region Events
        private void veUIContextGUID_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            // The nullable cast lets a null Value through, storing null under "UIContextGuid"; the
            // enum and bool handlers below cast directly instead.
            Guid? val = ((Guid?)(veUIContextGUID.Value));
            DictionaryService.SetValue("UIContextGuid", val);
        }

        private void veWindowGUID_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            Guid? val = ((Guid?)(veWindowGUID.Value));
            DictionaryService.SetValue("WindowGuid", val);
        }

        private void veDockStyle_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            Microsoft.VisualStudio.Shell.VsDockStyle val = ((Microsoft.VisualStudio.Shell.VsDockStyle)(veDockStyle.Value));
            DictionaryService.SetValue("DockStyle", val);
        }

        private void veMultiInstances_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            bool val = ((bool)(veMultiInstances.Value));
            DictionaryService.SetValue("MultiInstances", val);
        }

        private void veOrientation_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            Microsoft.VisualStudio.Shell.ToolWindowOrientation val = ((Microsoft.VisualStudio.Shell.ToolWindowOrientation)(veOrientation.Value));
            DictionaryService.SetValue("Orientation", val);
        }

        private void veTransient_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            bool val = ((bool)(veTransient.Value));
            DictionaryService.SetValue("Transient", val);
        }

        #endregion		

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the page, with component-level BeginInit/EndInit around all property assignments.
        /// Each SetChildIndex(…, 0) brings a control to the front, so the last call wins. After the
        /// sequence lblTransient is at index 0 and veTransient at 1, continuing in reverse order of
        /// the calls up to veUIContextGUID at 11. infoPanel ends at 12, behind every label and
        /// editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateVSToolWindowCP3));
            this.lblDockStyle = new System.Windows.Forms.Label();
            this.veDockStyle = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblWindow = new System.Windows.Forms.Label();
            this.veWindowGUID = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblContextUI = new System.Windows.Forms.Label();
            this.veUIContextGUID = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblMultiInstances = new System.Windows.Forms.Label();
            this.veMultiInstances = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.veOrientation = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblTransient = new System.Windows.Forms.Label();
            this.veTransient = new Microsoft.Practices.WizardFramework.ValueEditor();
            ((System.ComponentModel.ISupportInitialize)(this.veDockStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veWindowGUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veUIContextGUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veMultiInstances)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veOrientation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veTransient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // lblDockStyle
            // 
            resources.ApplyResources(this.lblDockStyle, "lblDockStyle");
            this.lblDockStyle.Name = "lblDockStyle";
            // 
            // veDockStyle
            // 
            this.veDockStyle.BackColor = System.Drawing.SystemColors.Window;
            this.veDockStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veDockStyle.ConverterInstance = null;
            this.veDockStyle.EditorInstance = null;
            this.veDockStyle.EditorType = null;
            this.veDockStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veDockStyle, "veDockStyle");
            this.veDockStyle.Name = "veDockStyle";
            this.veDockStyle.ReadOnly = false;
            this.veDockStyle.ToolTip = "The default docking style for the tool window";
            this.veDockStyle.ValueRequired = false;
            this.veDockStyle.ValueType = null;
            this.veDockStyle.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veDockStyle_ValueChanged);
            // 
            // lblWindow
            // 
            resources.ApplyResources(this.lblWindow, "lblWindow");
            this.lblWindow.Name = "lblWindow";
            // 
            // veWindowGUID
            // 
            this.veWindowGUID.BackColor = System.Drawing.SystemColors.Window;
            this.veWindowGUID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veWindowGUID.ConverterInstance = null;
            this.veWindowGUID.EditorInstance = null;
            this.veWindowGUID.EditorType = null;
            this.veWindowGUID.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veWindowGUID, "veWindowGUID");
            this.veWindowGUID.Name = "veWindowGUID";
            this.veWindowGUID.ReadOnly = false;
            this.veWindowGUID.ToolTip = "The GUID of the default window on which the tool window should be docked";
            this.veWindowGUID.ValueRequired = false;
            this.veWindowGUID.ValueType = null;
            this.veWindowGUID.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veWindowGUID_ValueChanged);
            // 
            // lblContextUI
            // 
            resources.ApplyResources(this.lblContextUI, "lblContextUI");
            this.lblContextUI.Name = "lblContextUI";
            // 
            // veUIContextGUID
            // 
            this.veUIContextGUID.BackColor = System.Drawing.SystemColors.Window;
            this.veUIContextGUID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veUIContextGUID.ConverterInstance = null;
            this.veUIContextGUID.EditorInstance = null;
            this.veUIContextGUID.EditorType = null;
            this.veUIContextGUID.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veUIContextGUID, "veUIContextGUID");
            this.veUIContextGUID.Name = "veUIContextGUID";
            this.veUIContextGUID.ReadOnly = false;
            this.veUIContextGUID.ToolTip = "The GUID of a command associated with showing or hiding the tool window";
            this.veUIContextGUID.ValueRequired = false;
            this.veUIContextGUID.ValueType = null;
            this.veUIContextGUID.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veUIContextGUID_ValueChanged);
            // 
            // lblMultiInstances
            // 
            resources.ApplyResources(this.lblMultiInstances, "lblMultiInstances");
            this.lblMultiInstances.Name = "lblMultiInstances";
            // 
            // veMultiInstances
            // 
            this.veMultiInstances.BackColor = System.Drawing.SystemColors.Window;
            this.veMultiInstances.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veMultiInstances.ConverterInstance = null;
            this.veMultiInstances.EditorInstance = null;
            this.veMultiInstances.EditorType = null;
            this.veMultiInstances.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veMultiInstances, "veMultiInstances");
            this.veMultiInstances.Name = "veMultiInstances";
            this.veMultiInstances.ReadOnly = false;
            this.veMultiInstances.ToolTip = "Determines whether multiple instances of the tool window are allowed";
            this.veMultiInstances.ValueRequired = false;
            this.veMultiInstances.ValueType = null;
            this.veMultiInstances.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veMultiInstances_ValueChanged);
            // 
            // lblOrientation
            // 
            resources.ApplyResources(this.lblOrientation, "lblOrientation");
            this.lblOrientation.Name = "lblOrientation";
            // 
            // veOrientation
            // 
            this.veOrientation.BackColor = System.Drawing.SystemColors.Window;
            this.veOrientation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veOrientation.ConverterInstance = null;
            this.veOrientation.EditorInstance = null;
            this.veOrientation.EditorType = null;
            this.veOrientation.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veOrientation, "veOrientation");
            this.veOrientation.Name = "veOrientation";
            this.veOrientation.ReadOnly = false;
            this.veOrientation.ToolTip = "The default orientation for the tool window relative to the window specified by " +
                "the Window property";
            this.veOrientation.ValueRequired = false;
            this.veOrientation.ValueType = null;
            this.veOrientation.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veOrientation_ValueChanged);
            // 
            // lblTransient
            // 
            resources.ApplyResources(this.lblTransient, "lblTransient");
            this.lblTransient.Name = "lblTransient";
            // 
            // veTransient
            // 
            this.veTransient.BackColor = System.Drawing.SystemColors.Window;
            this.veTransient.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veTransient.ConverterInstance = null;
            this.veTransient.EditorInstance = null;
            this.veTransient.EditorType = null;
            this.veTransient.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veTransient, "veTransient");
            this.veTransient.Name = "veTransient";
            this.veTransient.ReadOnly = false;
            this.veTransient.ToolTip = "Determines whether the tool window should not be reopened when the IDE restarts";
            this.veTransient.ValueRequired = false;
            this.veTransient.ValueType = null;
            this.veTransient.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veTransient_ValueChanged);
            // 
            // CreateVSToolWindowCP3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTransient);
            this.Controls.Add(this.veTransient);
            this.Controls.Add(this.lblOrientation);
            this.Controls.Add(this.veOrientation);
            this.Controls.Add(this.lblMultiInstances);
            this.Controls.Add(this.veMultiInstances);
            this.Controls.Add(this.lblDockStyle);
            this.Controls.Add(this.veDockStyle);
            this.Controls.Add(this.lblWindow);
            this.Controls.Add(this.veWindowGUID);
            this.Controls.Add(this.lblContextUI);
            this.Controls.Add(this.veUIContextGUID);
            this.Name = "CreateVSToolWindowCP3";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.veUIContextGUID, 0);
            this.Controls.SetChildIndex(this.lblContextUI, 0);
            this.Controls.SetChildIndex(this.veWindowGUID, 0);
            this.Controls.SetChildIndex(this.lblWindow, 0);
            this.Controls.SetChildIndex(this.veDockStyle, 0);
            this.Controls.SetChildIndex(this.lblDockStyle, 0);
            this.Controls.SetChildIndex(this.veMultiInstances, 0);
            this.Controls.SetChildIndex(this.lblMultiInstances, 0);
            this.Controls.SetChildIndex(this.veOrientation, 0);
            this.Controls.SetChildIndex(this.lblOrientation, 0);
            this.Controls.SetChildIndex(this.veTransient, 0);
            this.Controls.SetChildIndex(this.lblTransient, 0);
            ((System.ComponentModel.ISupportInitialize)(this.veDockStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veWindowGUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veUIContextGUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veMultiInstances)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veOrientation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veTransient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion	
    }
}
