/*
 * Runs as a tray-only application. Main puts an icon with a Show/Close/Exit menu in the
 * notification area, then builds one teluguForm without showing it and places it at the
 * bottom-right of the primary screen's working area. It then starts a message loop that has no
 * main form. A left click or Show brings the form up, Close hides it, and Exit ends the loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeluguLipiTray
{
    static class Program
    {
        /// <summary>
        /// The single form the handlers show and hide. Because it is hidden rather than closed, its
        /// text survives between showings.
        /// </summary>
        private static teluguForm frm;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            NotifyIcon trayIcon = new NotifyIcon();
            trayIcon.MouseClick += new MouseEventHandler(icn_Click);

            trayIcon.Visible = true;
            trayIcon.Icon = TeluguLipiTray.TeluguLipiTrayResources.telugulipi;

            ContextMenu mnuMain = new ContextMenu();

            MenuItem mnuShow = new MenuItem("&Show", new EventHandler(mnuShowClick));
            mnuMain.MenuItems.Add(mnuShow);
            MenuItem mnuClose = new MenuItem("&Close", new EventHandler(mnuCloseClick));
            mnuMain.MenuItems.Add(mnuClose);
            MenuItem mnuExit = new MenuItem("E&xit", new EventHandler(mnuExitClick));
            mnuMain.MenuItems.Add(mnuExit);

            trayIcon.ContextMenu = mnuMain;

            // This is assigned after the handlers are wired, which works because no click is
            // dispatched until Application.Run starts the message loop.
            frm = new teluguForm();

            int right, bottom;
            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;
            bottom = workingRectangle.Bottom;
            right = Screen.PrimaryScreen.WorkingArea.Right;
            // Aligns the form's bottom-right corner with the working area's. For example, a
            // working area ending at y=1040 and a form 282 pixels tall gives Top 758.
            frm.Top = bottom - frm.Height;
            frm.Left = right - frm.Width;
            // Running without a form keeps the loop alive while the form is hidden, until
            // Application.Exit returns control here.
            Application.Run();
            // Taken out of the tray while the message loop's display is still there.
            trayIcon.Dispose();

        }

        private static void mnuShowClick(object sender, EventArgs e)
        {
            frm.Show();
            frm.Activate();
        }

        private static void mnuCloseClick(object sender, EventArgs e)
        {
            frm.Hide();
        }

        static void mnuExitClick(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private static void icn_Click(object sender, MouseEventArgs e)
        {
            // Only the left button shows the window; the right button is left to the context menu.
            switch (e.Button)
            {
                case MouseButtons.Left:
                    frm.Show();
                    frm.Activate();
                    break;

                case MouseButtons.Right:
                    break;


                case MouseButtons.Middle:
                    break;


                default:
                    break;
            }
            

        }

  
    }
}
