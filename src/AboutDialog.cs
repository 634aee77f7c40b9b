using System;
using System.Windows.Forms;
using System.Reflection;

namespace IWT323Tool
{
    public partial class AboutDialog : Form
    {
        public AboutDialog()
        {
            InitializeComponent();
        }

        private void AboutDialog_Load(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            Version ver = asm.GetName().Version;
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));
            AssemblyTitleAttribute title= (AssemblyTitleAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyTitleAttribute));

            nameLabel.Text = String.Format("{0:s} version {1:d}.{2:d} build {3:d}",title.Title,ver.Major, ver.Minor,ver.Build);
            copyrightLabel.Text = copyright.Copyright;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://devices.example/?ref=IWT323Tool");
        }
    }
}
