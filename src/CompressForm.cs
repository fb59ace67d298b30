/*
 * Compresses a PDF by running gswin32c.exe from the application folder twice: first with a
 * PostScript snippet that prints the page count, then with the pdfwrite device and the chosen
 * PDFSETTINGS preset, reading its standard output line by line to drive the progress bar. The
 * whole run happens on the UI thread inside compressButton_Click, and showMessage and
 * enableControls call Application.DoEvents so a Stop click is handled between output lines.
 * stopButton.Enabled works as the "running and not stopped" flag: enableControls(false) sets it,
 * stopButton_Click clears it and kills the process in exeProcess, and the read loops and the
 * finally block test it to tell a stop from a failure.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace freepdfcompressor
{
    public partial class CompressForm : Form
    {
        /// <summary>
        /// Built once per compression and reused for both runs; only Arguments changes between the
        /// page count and the conversion.
        /// </summary>
        private ProcessStartInfo psi;
        /// <summary>
        /// The child process currently running, shared with stopButton_Click so Stop can kill it;
        /// null when none is running.
        /// </summary>
        private Process exeProcess;

        public CompressForm()
        {
            InitializeComponent();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start(linkLabel.Text);
        }

        private void pdfButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            pdfTextBox.Text = openFileDialog.FileName;
            // Suggests an output name beside the source, e.g. C:\doc\a.pdf becomes
            // C:\doc\a.compressed.pdf.
            outputTextBox.Text = Path.ChangeExtension(openFileDialog.FileName, "compressed.pdf");

            showMessage("");
            progressBar.Value = 0;
        }

        private void outputButton_Click(object sender, EventArgs e)
        {
            // Pre-fills the dialog with the current output path so the user starts from the
            // suggested name.
            saveFileDialog.FileName = outputTextBox.Text;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            outputTextBox.Text = saveFileDialog.FileName;

            showMessage("");
            progressBar.Value = 0;
        }
        
        private void showMessage(string message){
        	progressLabel.Text = message;
        	// Pumps pending window messages so the label repaints and a Stop click is processed
        	// while the UI thread is busy reading process output.
        	Application.DoEvents();
        }
        
        private void enableControls(bool enabled){
        	pdfTextBox.Enabled = enabled;
        	pdfButton.Enabled = enabled;
        	
        	outputTextBox.Enabled = enabled;
        	outputButton.Enabled = enabled;
        	
        	compressButton.Enabled = enabled;
        	closeButton.Enabled = enabled;
        	
        	screenRadioButton.Enabled = enabled;
        	ebookRadioButton.Enabled = enabled;
        	printerRadioButton.Enabled = enabled;
        	prepressRadioButton.Enabled = enabled;
        	defaultRadioButton.Enabled = enabled;
        	
        	// Stop is the only control left enabled during a run, and its Enabled state is what
        	// the compression loops check to detect a stop.
        	stopButton.Enabled = !enabled;
        	
        	
        	Application.DoEvents();
        }

        private void compressButton_Click(object sender, EventArgs e)
        {
            pdfTextBox.Text = pdfTextBox.Text.Trim();
            outputTextBox.Text = outputTextBox.Text.Trim();

            showMessage("");
            progressBar.Value = 0;

            if (String.IsNullOrEmpty(pdfTextBox.Text))
            {
                MessageBox.Show("Please select a PDF file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!File.Exists(pdfTextBox.Text))
            {
                MessageBox.Show("PDF file does not exists.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            FileInfo pdfFileInfo = new FileInfo(pdfTextBox.Text);

            if (String.IsNullOrEmpty(outputTextBox.Text))
            {
                MessageBox.Show("Please input a output file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Any answer but Yes, including Cancel, aborts; a failed delete is swallowed and
            // caught by the recheck below.
            if (File.Exists(outputTextBox.Text))
            {
                if (MessageBox.Show("The output file already exists, do you sure to overwrite it?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                else
                {
                    try
                    {
                        File.Delete(outputTextBox.Text);
                    }
                    catch
                    {
                    }
                }
            }
            if (File.Exists(outputTextBox.Text))
            {
                MessageBox.Show("Cannot overwrite the existing output file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool success = false;
            bool exited = false;

            // Screen is the fallback; with radio buttons only one is checked, so at most one
            // override applies.
            string settings = "screen";
            if (ebookRadioButton.Checked)
            {
                settings = "ebook";
            }
            if (printerRadioButton.Checked)
            {
                settings = "printer";
            }
            if (prepressRadioButton.Checked)
            {
                settings = "prepress";
            }
            if (defaultRadioButton.Checked)
            {
                settings = "default";
            }
            
            // From here the finally block always re-enables the controls, even on the early
            // returns below.
            enableControls(false);
            
			try{
				showMessage("Start...");
				
				psi = new ProcessStartInfo();
	            psi.CreateNoWindow = true;
	            psi.ErrorDialog = false;
	            psi.UseShellExecute = false;
	
	            psi.WindowStyle = ProcessWindowStyle.Hidden;
	
	            psi.RedirectStandardOutput = true;
	            psi.RedirectStandardInput = false;
	            psi.RedirectStandardError = false;
	
	            psi.FileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\gswin32c.exe";
	            
	            // The returns for a missing or too small executable leave success false, so the
	            // finally block reports an error.
	            if(!File.Exists(psi.FileName)){
	            	return;
	            }
	            
	            FileInfo gswinFileInfo = new FileInfo(psi.FileName);
	            if(gswinFileInfo.Length<=139000){
	                return;
	            }
	            
	            // Escapes the path for a PostScript string literal: backslashes are doubled and
	            // parentheses escaped, e.g. C:\a(1).pdf becomes C:\\a\(1\).pdf.
	            psi.Arguments = "-q -dNODISPLAY -dNOPAUSE -c \"("+(pdfTextBox.Text.Replace("\\","\\\\").Replace("(","\\(").Replace(")","\\)"))+") (r) file runpdfbegin pdfpagecount = quit\"";
	            
	            exeProcess = Process.Start(psi);
	            exeProcess.PriorityClass = ProcessPriorityClass.High;
	
	            var output = exeProcess.StandardOutput;
	            string oneLine;
	
	            int pageCount = 0;
	            // The last non-empty line wins; a line that is not a number resets the count to 0,
	            // which aborts the run below.
	            while ((oneLine = output.ReadLine()) != null) {
	                if (oneLine != "") {
	                    try
	                    {
	                    	pageCount = int.Parse(oneLine);
	                    }
	                    catch
	                    {
	                        pageCount = 0;
	                    }
	                }
	            }
	
	            // Stop cleared this flag while the count was being read, so the conversion is
	            // never started.
	            if (!stopButton.Enabled)
	            {
	                return;
	            }
	
	            if (exeProcess != null)
	            {
	                exeProcess.Close();
	                exeProcess = null;
	            }
	
	            if (pageCount <= 0)
	            {
	                return;
	            }
	
	            showMessage("Page "+pageCount.ToString());
	            // Lets progressBar.Value equal the page number directly.
	            progressBar.Maximum = pageCount;
	
	            // The paths are wrapped in double quotes so spaces survive; the preset name
	            // follows the slash, e.g. -dPDFSETTINGS=/ebook.
	            psi.Arguments = String.Format("-sDEVICE=pdfwrite -dCompatibilityLevel=1.4 -dPDFSETTINGS=/"+settings+" -dNOPAUSE -dBATCH -sOutputFile=\"{0}\" \"{1}\"", outputTextBox.Text, pdfTextBox.Text);
	
	            exeProcess = Process.Start(psi);
	            exeProcess.PriorityClass = ProcessPriorityClass.High;
	
	            output = exeProcess.StandardOutput;
	
	            int currentPageNumber = 0;
	            while ((oneLine = output.ReadLine()) != null) {
	                // After Stop kills the process, ReadLine returns the remaining buffered lines
	                // or null; this check leaves on the next line instead of parsing it.
	                if (!stopButton.Enabled){
	                    return;
	                }
	                // Only lines of the form "Page N" move the bar; e.g. with 12 pages, "Page 3"
	                // shows "3/12" and sets the bar to 3, while numbers outside 1..12 are ignored.
	                if (oneLine!="" && oneLine.StartsWith("Page ")) {
	                    oneLine = oneLine.Substring(5).Trim();
	                    if (oneLine!="") {
	                        try
	                        {
	                            currentPageNumber = int.Parse(oneLine);
	                            if (currentPageNumber>0 && currentPageNumber <= progressBar.Maximum) {
	                            	showMessage(currentPageNumber.ToString()+"/"+pageCount.ToString());
	                            	progressBar.Value = currentPageNumber;
	                            }
	                        }
	                        catch
	                        {
	                        }
	                    }
	                }
	            }
	
	            if (exeProcess != null)
	            {
	                exeProcess.Close();
	                exeProcess = null;
	                // Set only when the process is still ours at the end; a Stop leaves exeProcess
	                // null, so exited stays false.
	                exited = true;
	            }
	
	            if (File.Exists(outputTextBox.Text))
	            {
	                FileInfo outputFileInfo = new FileInfo(outputTextBox.Text);
	                // An output of 200 bytes or less is treated as a failed conversion.
	                if (outputFileInfo.Length > 200)
	                {
	                    success = true;
	                }
	                if (outputFileInfo.Length > pdfFileInfo.Length)
	                {
	                    MessageBox.Show("The compressed PDF file is larger than source file, you can use another \"Setting\" and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	                }
	            }
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally{
				// Both flags are needed: after a Stop the partial output can still pass the size
				// check, and only exited then stays false.
				if (success && exited)
	            {
	        		showMessage("Done");
	                MessageBox.Show("The compressed PDF file has been successfully created.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	
	            }
	            else
	            {
	                // On failure or stop, any partial output is removed, and a failed delete is
	                // ignored.
	                if (File.Exists(outputTextBox.Text))
	                {
	                    try
	                    {
	                        File.Delete(outputTextBox.Text);
	                    }
	                    catch
	                    {
	                    }
	                }
	                
	                // Still enabled means nobody pressed Stop, so the run ended for another
	                // reason.
	                if(stopButton.Enabled){
						showMessage("Error");
	                	MessageBox.Show("Cound not convert this PDF file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
	                }
	                else{
	                	showMessage("Stopped");
	                	MessageBox.Show("Stop to convert this PDF file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	                }
	            }
	            
	            enableControls(true);
			}
        }
        
        private void CompressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a running conversion when the form closes; the close itself is not cancelled.
            stopButton_Click(null, null);
        }
        
        private void stopButton_Click(object sender, EventArgs e)
        {
            if (stopButton.Enabled)
            {
                // Clearing this first makes the read loops and the finally block treat the run as
                // stopped before the process is killed.
                stopButton.Enabled = false;
            }
            if (exeProcess != null)
            {
                try
                {
                    // Kill ends the child's output stream, so the blocked ReadLine in
                    // compressButton_Click returns; errors, e.g. the process having already
                    // exited, are swallowed.
                    exeProcess.Kill();
                    exeProcess.Close();
                    exeProcess = null;
                }
                catch
                {
                }
            }
        }
    }
}
