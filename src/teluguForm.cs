/*
 * Provides a borderless window where typed text is passed through
 * Transliterator.Telugu.convertToTelugu. Text changes preview the word at the caret in the label,
 * while Space, Tab or Enter converts the whole box in place. Escape, the X button and user closing
 * hide the window instead of closing it. The Fuchsia background equals TransparencyKey, so it
 * shows through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeluguLipiTray
{
	public class teluguForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private TextBox tbTelugu;
        private Button btnHide;
        private Label lblTelugu;

		public teluguForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void tbTelugu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                String instr = tbTelugu.Text;
                // Replacing Text raises TextChanged again, so the label previews from the
                // converted text. Assigning Text also moves the caret, which is why the next line
                // moves it back to the end.
                tbTelugu.Text = Transliterator.Telugu.convertToTelugu(instr);
                tbTelugu.SelectionStart = tbTelugu.Text.Length; //Set the current caret position at the end
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Hide();
            }
            
            
        }

        /// <summary>
        /// Adds each token's length plus one for its space until the running end reaches the caret.
        /// With "ab cd" and the caret at 4 it returns "cd"; with the caret at 3, just after the
        /// space, it returns "ab". Empty text gives "", and newlines do not separate words.
        /// </summary>
        private string getCurrentWord()
        {
            int selectionStart = tbTelugu.SelectionStart;
            int totalpos=0;
            string[] tokens = tbTelugu.Text.Split(' ');
            string currentword ="";
            foreach(string t in tokens) 
            {
                totalpos += t.Length + 1;
                if(totalpos >= selectionStart)
                {
                    currentword = t;
                    break;
                }
            }
            return currentword;
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void teluguForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user (Alt+F4) only hides the form, as the X button does, so the tray
            // can show it again with its text.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void tbTelugu_TextChanged(object sender, EventArgs e)
        {
            string currentword = getCurrentWord();
            // Empty words are skipped, so the label keeps its last preview.
            if (currentword.Length > 0)
            {
                lblTelugu.Text = Transliterator.Telugu.convertToTelugu(currentword);
            }
        }

        private void teluguForm_LoadTest(object sender, EventArgs e)
        {
            String chr = "క్\u200Cక";
            char[] chrs = chr.ToCharArray();
            foreach (char ch in chrs)
            {
                System.Console.Write(ch);
                System.Console.Write("-");
                System.Console.WriteLine((int)ch);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(teluguForm));
            this.tbTelugu = new System.Windows.Forms.TextBox();
            this.btnHide = new System.Windows.Forms.Button();
            this.lblTelugu = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbTelugu
            // 
            this.tbTelugu.Font = new System.Drawing.Font("Gautami", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTelugu.Location = new System.Drawing.Point(3, 24);
            this.tbTelugu.Multiline = true;
            this.tbTelugu.Name = "tbTelugu";
            this.tbTelugu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTelugu.Size = new System.Drawing.Size(471, 254);
            this.tbTelugu.TabIndex = 0;
            this.tbTelugu.TextChanged += new System.EventHandler(this.tbTelugu_TextChanged);
            this.tbTelugu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbTelugu_KeyUp);
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.SystemColors.Window;
            this.btnHide.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnHide.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnHide.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHide.Location = new System.Drawing.Point(449, 1);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(25, 24);
            this.btnHide.TabIndex = 1;
            this.btnHide.Text = "X";
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // lblTelugu
            // 
            this.lblTelugu.BackColor = System.Drawing.Color.Beige;
            this.lblTelugu.Font = new System.Drawing.Font("Gautami", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelugu.Location = new System.Drawing.Point(3, 1);
            this.lblTelugu.Name = "lblTelugu";
            this.lblTelugu.Size = new System.Drawing.Size(440, 23);
            this.lblTelugu.TabIndex = 2;
            // 
            // teluguForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.ClientSize = new System.Drawing.Size(478, 282);
            this.Controls.Add(this.lblTelugu);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.tbTelugu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "teluguForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TeluguLipi";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.teluguForm_FormClosing);
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
