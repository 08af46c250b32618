// Stand-in for the host SDK's path editor control (Vector.Common.Forms.PathEdit): a text box with
// a browse button that opens a file dialog. Only the members the component uses.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Vector.Common.Forms
{
    /// <summary>A text box for a file path and a "..." button that picks the file in a dialog.</summary>
    public class PathEdit : UserControl
    {
        private readonly TextBox mTextBox;
        private readonly Button mBrowseButton;
        private string mNotifiedPath = string.Empty;

        public PathEdit()
        {
            mTextBox = new TextBox();
            mTextBox.Name = "mTextBox";
            mTextBox.Dock = DockStyle.Fill;
            mTextBox.Validated += new EventHandler(mTextBox_Validated);

            mBrowseButton = new Button();
            mBrowseButton.Name = "mBrowseButton";
            mBrowseButton.Text = "...";
            mBrowseButton.Dock = DockStyle.Right;
            mBrowseButton.Width = 26;
            // A smaller font keeps the dots visible on a 20 pixel high button under Mono.
            mBrowseButton.Font = new Font(Font.FontFamily, 7f);
            mBrowseButton.UseVisualStyleBackColor = true;
            mBrowseButton.Click += new EventHandler(mBrowseButton_Click);

            // The button is added last, so it docks first and the text box fills the rest.
            Controls.Add(mTextBox);
            Controls.Add(mBrowseButton);
            Height = mTextBox.PreferredHeight;
        }

        /// <summary>
        /// Raised when the path changes: when Path is set, when a file is browsed, and when typed
        /// text is committed by leaving the text box (not on every keystroke, so a listener sees
        /// the whole path).
        /// </summary>
        public event EventHandler PathChanged;

        /// <summary>The path shown in the text box.</summary>
        public string Path
        {
            get { return mTextBox.Text; }
            set
            {
                mTextBox.Text = value;
                OnPathCommitted();
            }
        }

        /// <summary>The file type filter of the browse dialog, e.g. "ASC files (*.asc)|*.asc".</summary>
        public string Filter { get; set; }

        /// <summary>The extension, without the dot, appended to a file name chosen without one.</summary>
        public string DefaultExtension { get; set; }

        /// <summary>Whether the browse dialog accepts only files that exist.</summary>
        public bool CheckFileExists { get; set; }

        private void mTextBox_Validated(object sender, EventArgs e)
        {
            OnPathCommitted();
        }

        private void OnPathCommitted()
        {
            if (mNotifiedPath != Path)
            {
                mNotifiedPath = Path;
                if (PathChanged != null)
                {
                    PathChanged(this, EventArgs.Empty);
                }
            }
        }

        private void mBrowseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Filter ?? string.Empty;
                dialog.DefaultExt = DefaultExtension ?? string.Empty;
                dialog.AddExtension = true;
                dialog.CheckFileExists = CheckFileExists;
                dialog.CheckPathExists = true;
                try
                {
                    if (!string.IsNullOrEmpty(Path))
                    {
                        dialog.FileName = System.IO.Path.GetFileName(Path);
                        string folder = System.IO.Path.GetDirectoryName(Path);
                        if (Directory.Exists(folder))
                        {
                            dialog.InitialDirectory = folder;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // An unparsable path starts the dialog without a preset file.
                }

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Path = dialog.FileName;
                    mTextBox.Focus();
                }
            }
        }
    }
}
