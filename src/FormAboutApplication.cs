using System;
using System.Reflection;
using System.Windows.Forms;

namespace AdamOPCBrowser
{
    public partial class FormAboutApplication : Form
    {
        public FormAboutApplication()
        {
            // Runs first, so the labels exist before their text is set.
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            this.Text = "About " + ClassUtInfo.UT_UTILITYNAME;
            this.lblName.Text = ClassUtInfo.UT_UTILITYNAME;
            this.lblVersion.Text = "Version " + assembly.GetName().Version;
            // Requires the assembly to carry an AssemblyCopyright attribute, because the lookup
            // returns null without one.
            this.lblCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
        }
    }
}
