/*
 * Runs a tray-resident clipboard history. A left click on the tray icon captures the current
 * clipboard text, and hovering over the icon pops up a two-tab window that lists temporary and
 * permanent entries. Each pane has a DataGridView for display and a ListBox that keeps
 * newest-first order; saving reads from the list boxes, and the grids are rebuilt from them.
 * Settings and entries are XML-serialized into an application-data folder. A backup file is
 * written after a capture, and the main file replaces it on exit. Four timers drive the hover
 * popup, the auto-close, the icon blink and the polling that hides the popup.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using System.Xml;
using System.Xml.Serialization;

namespace MiveRio
{
    public partial class main : Form
    {
        #region Constructor

        /// <summary>
        /// Builds the form, enforces a single running instance, makes sure the data folder exists,
        /// loads the blink icons, wires Closing and Load, and then loads settings and saved
        /// entries. The folder path must be set before pr_load_data runs, because every file path
        /// is built from st_curr_dir.
        /// </summary>
        public main()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The mutex is named after the product name. Its out parameter is true only when this
            // call created it, so a second copy of the program sees false.
            this.mt_mutex = new System.Threading.Mutex(false, Application.ProductName, out this.bl_onlyone);

            if (!this.bl_onlyone)
            {
                // Application is already open - exit the program 
                this.bl_close = true;
                // The tray icon is hidden first so that a duplicate instance leaves no stray icon
                // behind, and it then exits with code 1. bl_close is set so that any closing path
                // takes the real-close branch instead of hiding.
                this.nfi_action.Visible = false;
                Environment.Exit(1);
            }
            else
            {
                GC.KeepAlive(this.mt_mutex);  // sikre af mutex ikke forsvinder
            }

            // Settings (control.dat), the main entry file (clipboard.dat) and its backup
            // (clipboardtemp.dat) all live in this per-user folder.
            st_curr_dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DranoLix PolyCopy");
            if (!System.IO.Directory.Exists(st_curr_dir))
            {
                System.IO.Directory.CreateDirectory(st_curr_dir);
            }

            // i case there is no skin file 
            this.pr_load_stdicons();

            // add event handlers
            this.Closing += new CancelEventHandler(pr_formclosing);
            // pr_form_load hides the form at start-up, so the program appears only as a tray icon
            // until the popup is triggered.
            this.Load += new EventHandler(pr_form_load);

            this.pr_load_data();
        }
           
        /// <summary>
        /// Loads the normal and blink tray icons from embedded resources; nfi_action_Click and
        /// tmr_blink_Tick swap between them.
        /// </summary>
        public void pr_load_stdicons()
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();           
            // icon normal
            System.IO.Stream _stream = _assembly.GetManifestResourceStream("MiveRio.icon.ico");
            this.ic_normal = new System.Drawing.Icon(_stream);
            // icon blink
            _stream = _assembly.GetManifestResourceStream("MiveRio.icon_blink.ico");
            this.ic_blink = new System.Drawing.Icon(_stream);
        }

        #endregion

        #region Procedures and functions
        
        /// <summary>
        /// Returns true when the cursor lies outside the working area of the screen it is on, on
        /// either axis. The taskbar and tray fall outside the working area, so nfi_action_MouseMove
        /// uses this check. Example: with a working area of 0..1920 by 0..1040, a cursor at (1800,
        /// 1060) fails the Y test and the method returns true.
        /// </summary>
        public bool fn_check_border()
        {
            Screen _curScreen = Screen.FromPoint(Cursor.Position);

            Rectangle _curBounds = _curScreen.WorkingArea;

            bool _outWidth, _outHeight;
            _outWidth = true;
            _outHeight = true;
            // The bounds test is inclusive at both edges, so a cursor exactly on the right or
            // bottom edge still counts as inside.
            if (Cursor.Position.X >= _curBounds.X & Cursor.Position.X <= _curBounds.X + _curBounds.Width)
            {
                _outWidth = false;
            }
            if (Cursor.Position.Y >= _curBounds.Y & Cursor.Position.Y <= _curBounds.Y + _curBounds.Height)
            {
                _outHeight = false;
            }

            if (_outWidth || _outHeight)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Chooses the popup's top-left corner from the cursor and the size given by fn_get_size,
        /// keeping the window 1 px inside the working area. On an axis where the cursor is outside
        /// the area (taskbar side), the window is pushed against that edge. Otherwise it is centred
        /// horizontally on the cursor and starts 10 px above it, then clamped. Example: area
        /// 1920x1040, size 333x516, cursor (1800, 1060): y = 1040-516-1 = 523; x = 1800-166 = 1634,
        /// and 1634+333 passes 1920, so x = 1920-333-1 = 1586.
        /// </summary>
        public Point fn_get_position()
        {
            Point _mousepos = Cursor.Position;
            Screen _curScreen = Screen.FromPoint(_mousepos);

            Rectangle _curBounds = _curScreen.WorkingArea;
            Size _size = this.fn_get_size();
            int _x, _y;

            if (_mousepos.X < _curBounds.X)
            {
                _x = _curBounds.X + 1;
            }
            else if (_mousepos.X > (_curBounds.X + _curBounds.Width))
            {
                _x = (_curBounds.X + _curBounds.Width) - _size.Width - 1;
            }
            else
            {
                // Integer division means an odd width is split down, so the window sits one pixel
                // further right than a true centre.
                _x = _mousepos.X - _size.Width / 2;
                if (_x <= _curBounds.X)
                {
                    _x = _curBounds.X + 1;
                }
                // check for højre kant
                if (_x + _size.Width >= _curBounds.X + _curBounds.Width)
                {
                    _x = (_curBounds.X + _curBounds.Width) - _size.Width - 1;
                }
            }

            if (_mousepos.Y < _curBounds.Y)
            {
                _y = _curBounds.Y + 1;
            }
            else if (_mousepos.Y > (_curBounds.Y + _curBounds.Height))
            {
                _y = (_curBounds.Y + _curBounds.Height) - _size.Height - 1;
            }
            else
            {
                _y = _mousepos.Y - 10;
                if (_y <= _curBounds.Y)
                {
                    _y = _curBounds.Y + 1;
                }
                if (_y + _size.Height >= _curBounds.Y + _curBounds.Height)
                {
                    _y = (_curBounds.Y + _curBounds.Height) - _size.Height - 1;
                }
            }

            return new Point(_x, _y);
        }
        
        /// <summary>
        /// With autosize on, the height is the sum of the row heights in the visible tab's grid
        /// plus 135, clamped between MinimumSize.Height and in_size_height; the width is always
        /// in_size_width. Example: 10 rows of 22 px give 220+135 = 355, which lies within 200..516,
        /// so the result is 333x355. Scroll bars are switched off while the heights are summed and
        /// set back to vertical afterwards, on both grids.
        /// </summary>
        public Size fn_get_size()
        {
            if (this._control.autosize)
            {                
                dgv_clipboard.ScrollBars = ScrollBars.None;
                dgv_permanent.ScrollBars = ScrollBars.None;
                int _rowheight = 0;
                DataGridView _dgv = dgv_clipboard;
                if (tbc_clipboards.SelectedTab == tbp_permanent)
                {
                    _dgv = dgv_permanent;
                }
                foreach (DataGridViewRow _row in _dgv.Rows)
                {
                    _rowheight = _rowheight + _row.Height;
                }
                _rowheight = _rowheight + 135;
                if (_rowheight > this.in_size_height)
                {
                    _rowheight = this.in_size_height;
                }
                if (_rowheight < this.MinimumSize.Height)
                {
                    _rowheight = this.MinimumSize.Height;
                }
                dgv_clipboard.ScrollBars = ScrollBars.Vertical;
                dgv_permanent.ScrollBars = ScrollBars.Vertical;
                return new Size(this.in_size_width, _rowheight);
            }
            else
            {
                return new Size(this.in_size_width, this.in_size_height);
            }
        }

        /// <summary>
        /// Loads settings, or writes defaults when the file is missing or unreadable, and then
        /// fills both panes from the entry files. Loaded values are clamped: lastlines outside
        /// 1..500 becomes 30, a listorder other than L or A becomes L, and formsize is raised to at
        /// least 170x200. A settings file that throws while deserializing is replaced by defaults,
        /// and the user is warned.
        /// </summary>
        public void pr_load_data()
        {
            this._control = new control();            
            if (System.IO.File.Exists(st_curr_dir + @"\control.dat"))
            {
                System.IO.StreamReader _stream = new System.IO.StreamReader(st_curr_dir + @"\control.dat");
                try
                {                    
                    System.Xml.XmlReader _reader = System.Xml.XmlReader.Create(_stream);
                    System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(control));
                    this._control = (control)_serializer.Deserialize(_reader);
                    _reader.Close();
                    _stream.Close();
                    if (this._control.lastlines < 1 | this._control.lastlines > 500)
                    {
                        this._control.lastlines = 30;
                    }
                    if (this._control.listorder == null | (this._control.listorder != "L" & this._control.listorder != "A"))
                    {
                        this._control.listorder = "L";
                    }
                    if (this._control.formsize.Width < 170)
                    {
                        this._control.formsize = new Size(170, this._control.formsize.Height);
                    }
                    if (this._control.formsize.Height < 200)
                    { 
                        this._control.formsize = new Size(this._control.formsize.Width, 200); 
                    }
                }
                catch
                {
                    _stream.Close();
                    this._control.savelist = true;
                    this._control.listorder = "L";
                    this._control.lastlines = 30;
                    this._control.autosize = true;
                    this._control.formsize = new Size(333, 516);
                    this.pr_save_control();
                    DranoLixMain.mboxwarn_ok.ShowBox("Settings-file was damaged," + Environment.NewLine + "and default settings is restored." + Environment.NewLine + "Please go to the settings-menu" + Environment.NewLine + "to adjust this if necessary.", "Warning");
                }
            }
            else
            {
                this._control.savelist = true;
                this._control.listorder = "L";
                this._control.lastlines = 30;
                this._control.autosize = true;
                this._control.formsize = new Size(333, 516);
                this.pr_save_control();
            }
            // The snapshot lets fn_compare at closing time decide whether control.dat must be
            // rewritten.
            this._controlorg = this._control.Clone();

            // Grids and list boxes are cleared together because every later step assumes they hold
            // the same lines.
            this.dgv_clipboard.Rows.Clear();
            this.lbx_new_first_temp.Items.Clear();
            this.dgv_permanent.Rows.Clear();
            this.lbx_new_first_perm.Items.Clear();
            bool _temp = true;
            string _file = st_curr_dir + @"\clipboardtemp.dat";

            // The backup file is preferred because tmr_blink_Tick rewrites it after captures, and
            // writing the main file deletes it. When it exists, it is the newer of the two.
            if (!System.IO.File.Exists(_file))
            {
                _temp = false;
                _file = st_curr_dir + @"\clipboard.dat";
            }
            if (!System.IO.File.Exists(_file))
            {
                return;
            }

            this._clipboard = new clipboard();
            // A file that fails to deserialize is deleted. If that file was the backup, the main
            // file is tried next, and the warning appears only when that also fails or is missing.
            if (!this.fn_load_clipboard(_file))
            {
                System.IO.File.Delete(_file);
                if (_temp)
                {
                    _file = st_curr_dir + @"\clipboard.dat";
                    if (!System.IO.File.Exists(_file) || !this.fn_load_clipboard(_file))
                    {
                        DranoLixMain.mboxwarn_ok.ShowBox("Clipboard-file was damaged." + Environment.NewLine + "You may have lost some or all the stored content." + Environment.NewLine + "We apologize for this inconvenience.", "Warning");
                        System.IO.File.Delete(_file);
                        return;
                    }                    
                }
                else
                {
                    DranoLixMain.mboxwarn_ok.ShowBox("Clipboard-file was damaged." + Environment.NewLine + "You may have lost some or all the stored content." + Environment.NewLine + "We apologize for this inconvenience.", "Warning");
                    System.IO.File.Delete(_file);
                    return;
                }
            }
            this.pr_check_clipboard_sort();
            this.pr_check_clipboard_content();
        }

        /// <summary>
        /// Deserializes one entry file into _clipboard and appends each line to the permanent or
        /// temporary grid and its list box, according to its permanent flag. File order is kept,
        /// which is newest first for files written by pr_save_clipboard. Returns false, with
        /// nothing added, when deserialization throws.
        /// </summary>
        public bool fn_load_clipboard(string par_file)
        {
            System.IO.StreamReader _stream = new System.IO.StreamReader(par_file);
            try
            {
                System.Xml.XmlReader _reader = System.Xml.XmlReader.Create(_stream);
                System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(clipboard));
                this._clipboard = (clipboard)_serializer.Deserialize(_reader);
                _reader.Close();
            }
            catch
            {
                _stream.Close();
                return false;
            }
            _stream.Close();
            foreach (clipboardline _item in this._clipboard.items)
            {
                if (_item.permanent)
                {
                    dgv_permanent.Rows.Add(_item.line);
                    lbx_new_first_perm.Items.Add(_item.line);
                }
                else
                {
                    dgv_clipboard.Rows.Add(_item.line);
                    lbx_new_first_temp.Items.Add(_item.line);
                }
            }
            return true;
        }
               
        /// <summary>
        /// Rewrites control.dat from _control and refreshes the _controlorg snapshot, so later
        /// comparisons see the saved state as unchanged.
        /// </summary>
        public void pr_save_control()
        {
            System.IO.File.Delete(st_curr_dir + @"\control.dat");
            System.IO.FileStream _stream = System.IO.File.Create(st_curr_dir + @"\control.dat");
            System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(control));
            _serializer.Serialize(_stream, this._control);
            _stream.Close();
            this._controlorg = this._control.Clone();
        }

        /// <summary>
        /// Writes entries as XML to the backup file when par_temp is set, otherwise to the main
        /// file, after deleting the target. Temporary lines are included only when (par_all or
        /// par_temp) and not par_perm; permanent lines are always included. Example: closing with
        /// savelist false calls (false, false, false), the condition is false, and only permanent
        /// lines are saved. Each pane is written newest first, from its list box.
        /// </summary>
        public void pr_save_clipboard(bool par_temp, bool par_all, bool par_perm)
        {
            string _file = st_curr_dir + @"\clipboard.dat";
            if (par_temp)
            {
                _file = st_curr_dir + @"\clipboardtemp.dat";
            }
            this.pr_delete_clipboard_file(par_temp);
            this._clipboard = new clipboard();
            this._clipboard.items = new List<clipboardline>();
            if ((par_all || par_temp) && !par_perm)
            {
                foreach (string _line in this.lbx_new_first_temp.Items)
                {
                    this._clipboardline = new clipboardline();
                    this._clipboardline.permanent = false;
                    this._clipboardline.line = _line;
                    this._clipboard.items.Add(this._clipboardline);
                }
            }
            foreach (string _line in this.lbx_new_first_perm.Items)
            {
                this._clipboardline = new clipboardline();
                this._clipboardline.permanent = true;
                this._clipboardline.line = _line;
                this._clipboard.items.Add(this._clipboardline);
            }

            XmlWriterSettings _xmlSettings = new XmlWriterSettings();
            // Entitizing newlines keeps the line breaks in multi-line clipboard text intact
            // through the XML round-trip.
            _xmlSettings.NewLineHandling = NewLineHandling.Entitize;
            XmlSerializer _serializer = new XmlSerializer(typeof(clipboard));
            using (XmlWriter _xmlwriter = XmlWriter.Create(_file, _xmlSettings))
            {
                _serializer.Serialize(_xmlwriter, this._clipboard);
            }

            // Writing the main file removes the backup, so the next start-up loads what was just
            // written.
            if (!par_temp)
            {
                this.pr_delete_clipboard_file(true);
            }
        }
        
        /// <summary>
        /// Empties both panes and both on-disk entry files, and then shows the temporary tab.
        /// </summary>
        public void pr_delete_all()
        {
            this.dgv_clipboard.Rows.Clear();
            this.lbx_new_first_temp.Items.Clear();
            this.dgv_permanent.Rows.Clear();
            this.lbx_new_first_perm.Items.Clear();
            // delete clipboard file/files            
            this.pr_delete_clipboard_file(true);
            this.pr_delete_clipboard_file(false);
            this.tbc_clipboards.SelectedTab = this.tbp_temporary;
        }

        /// <summary>
        /// Deletes the backup file when par_temp is true, and the main entry file otherwise.
        /// </summary>
        public void pr_delete_clipboard_file(bool par_temp)
        {
            if (!par_temp)
            {
                System.IO.File.Delete(st_curr_dir + @"\clipboard.dat");
            }
            if (par_temp)
            {
                System.IO.File.Delete(st_curr_dir + @"\clipboardtemp.dat");
            }
        }
        
        #endregion

        #region Internal events
        
        /// <summary>
        /// The real close path, reached through Exit, session end or a duplicate instance, saves
        /// changed settings and writes the main entry file. Any other close request, such as the
        /// window's close button, is cancelled and the form is hidden back to the tray.
        /// </summary>
        private void pr_formclosing(object sender, CancelEventArgs e)
        {
            if (this.bl_close)
            {
                if (!this.fn_compare(this._control, this._controlorg))
                {
                    this.pr_save_control();
                }
                this.pr_save_clipboard(false, this._control.savelist, false);
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
                this.Hide();
                e.Cancel = true;
            }

        }

        /// <summary>
        /// On session end, bl_close is set before Close so that pr_formclosing saves instead of
        /// cancelling. Maximize commands are swallowed so that the popup keeps the size fn_get_size
        /// gives it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_QUERYENDSESSION = 0x11;
            if (m.Msg == WM_QUERYENDSESSION)
            {
                this.bl_close = true;
                this.Close();
            }
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    int command = m.WParam.ToInt32();
                    if (command == SC_MAXIMIZE)
                        return;
                    break;
            }
            if (m.Msg == 0x00a3)
                return;

            base.WndProc(ref m);
        }

        /// <summary>
        /// At start-up the form is moved off-screen, minimized and hidden. If bl_close is already
        /// set, it closes instead.
        /// </summary>
        private void pr_form_load(object sender, EventArgs e)
        {
            if (this.bl_close)
            {
                this.Close();
            }
            else
            {
                this.Location = new Point(-50, 5000);
                this.TopMost = true;
                this.WindowState = FormWindowState.Minimized;
                this.Hide();
            }
        }
                     
        /// <summary>
        /// Returns false (mouse still "inside") when the point lies within the form, within 10 px
        /// of the recorded icon position, or in a corridor that runs from the icon to the form on
        /// whichever side the icon lies. Example: icon (1800, 1060), form at (1586, 523) of size
        /// 333x516, so the bottom edge is 1039. The icon is below, so a mouse at X 1790..1810 and Y
        /// 523..1070 counts as inside, and moving up from the icon to the popup keeps it open.
        /// </summary>
        public bool fn_mouse_leave(Point par_m, Point par_l, Size par_s)
        {
            // Only the form rectangle test is inclusive; the icon and corridor tests use strict
            // comparisons.
            if (par_m.X >= par_l.X && par_m.X <= par_l.X + par_s.Width && par_m.Y >= par_l.Y && par_m.Y <= par_l.Y + par_s.Height)
            {
                return false;
            }

            if (par_m.X > (this.pt_iconpos.X - 10) & par_m.X < (this.pt_iconpos.X + 10) &
                par_m.Y > (this.pt_iconpos.Y - 10) & par_m.Y < (this.pt_iconpos.Y + 10))
            {
                return false;
            }

            if (this.pt_iconpos.X < par_l.X & par_m.X > (this.pt_iconpos.X - 10) & 
                par_m.X < (par_l.X + par_s.Width) & par_m.Y > (this.pt_iconpos.Y - 10) & 
                par_m.Y < (this.pt_iconpos.Y + 10))
            {
                return false;
            }

            if (this.pt_iconpos.X > (par_l.X + par_s.Width) & par_m.X > (par_l.X) & 
                par_m.X < (this.pt_iconpos.X + 10) & par_m.Y > (this.pt_iconpos.Y - 10) & 
                par_m.Y < (this.pt_iconpos.Y + 10))
            {
                return false;
            }

            if (this.pt_iconpos.Y > (par_l.Y + par_s.Height) & par_m.X > (this.pt_iconpos.X - 10) & 
                par_m.X < (this.pt_iconpos.X + 10) & par_m.Y > par_l.Y & 
                par_m.Y < (this.pt_iconpos.Y + 10))
            {
                return false;
            }

            if (this.pt_iconpos.Y < par_l.Y & par_m.X > (this.pt_iconpos.X - 10) & 
                par_m.X < (this.pt_iconpos.X + 10) & par_m.Y > (this.pt_iconpos.Y - 10) & 
                par_m.Y < (par_l.Y + par_s.Height))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polled by tmr_leave every 200 ms. Once the mouse has left, no button is held and the
        /// tray menu is closed, it stops every timer, closes the row menus and hides the popup. It
        /// then moves any line clicked during this visit to the top of its pane.
        /// </summary>
        public void pr_mouse_leave()
        {
            Point _m = Control.MousePosition;
            Point _l = this.Location;
            Size _s = this.Size;
            bool _left = this.fn_mouse_leave(_m, _l , _s);
            if (_left && Control.MouseButtons == MouseButtons.None && !this.bl_cms_menu)
            {
                this.tmr_popup.Stop();
                this.tmr_popup.Enabled = false;
                this.tmr_close.Stop();
                this.tmr_close.Enabled = false;
                this.tmr_blink.Stop();
                this.tmr_blink.Enabled = false;
                this.tmr_leave.Stop();
                this.tmr_leave.Enabled = false;
                this.cms_copytext.Close();
                this.cms_copytext_p.Close();
                this.WindowState = FormWindowState.Minimized;
                this.Hide();
                // Promoting the clicked line only here means rows do not move under the pointer
                // while the popup is still visible. Removing any existing copy first keeps each
                // line unique within the pane.
                if (this.st_copytext_t != "")
                {
                    this.pr_remove_existing(this.dgv_clipboard, this.st_copytext_t);
                    this.dgv_clipboard.Rows.Insert(0, this.st_copytext_t);
                    this.lbx_new_first_temp.Items.Insert(0, this.st_copytext_t);
                    this.st_copytext_t = "";
                }
                if (this.st_copytext_p != "")
                {
                    this.pr_remove_existing(this.dgv_permanent, this.st_copytext_p);
                    this.dgv_permanent.Rows.Insert(0, this.st_copytext_p);
                    this.lbx_new_first_perm.Items.Insert(0, this.st_copytext_p);
                    this.st_copytext_p = "";
                }
                this.pr_check_clipboard_sort();
                this.pr_check_clipboard_content();
            }
        }

        /// <summary>
        /// Removes the first row in par_dgv whose text equals par_text, and the first equal item
        /// from the matching list box, chosen by the grid's Name. Only one occurrence is removed.
        /// Callers that insert always remove first, so a pane normally holds no duplicates. The
        /// menu state is then refreshed.
        /// </summary>
        public void pr_remove_existing(DataGridView par_dgv, string par_text)
        {
            for (int _i = 0; _i < par_dgv.Rows.Count; _i++)
            {
                if (par_dgv.Rows[_i].Cells[0].Value.ToString() == par_text)
                {
                    par_dgv.Rows.RemoveAt(_i);
                    break;
                }
            }
            if (par_dgv.Name == "dgv_clipboard")
            {
                for (int _i = 0; _i < this.lbx_new_first_temp.Items.Count; _i++)
                {
                    if (this.lbx_new_first_temp.Items[_i].ToString() == par_text)
                    {
                        this.lbx_new_first_temp.Items.RemoveAt(_i);
                        break;
                    }
                }
            }
            else
            {
                for (int _i = 0; _i < this.lbx_new_first_perm.Items.Count; _i++)
                {
                    if (this.lbx_new_first_perm.Items[_i].ToString() == par_text)
                    {
                        this.lbx_new_first_perm.Items.RemoveAt(_i);
                        break;
                    }
                }
            }
            this.pr_check_clipboard_content();
        }

        /// <summary>
        /// Returns true only when all five settings fields match; settings changes and form closing
        /// use it to decide whether to save.
        /// </summary>
        public bool fn_compare(control par_control_1, control par_control_2)
        {
            if (par_control_1.savelist != par_control_2.savelist)
            {
                return false;
            }
            if (par_control_1.listorder != par_control_2.listorder)
            {
                return false;
            }
            if (par_control_1.lastlines != par_control_2.lastlines)
            {
                return false;
            }
            if (par_control_1.formsize != par_control_2.formsize)
            {
                return false;
            }
            if (par_control_1.autosize != par_control_2.autosize)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Rebuilds both grids from the list boxes, so trimming done on a list box shows in its
        /// grid. The configured sort is then reapplied to the grids.
        /// </summary>
        public void pr_load_datagrid()
        {
            this.dgv_clipboard.Rows.Clear();
            foreach (string _line in this.lbx_new_first_temp.Items)
            {
                this.dgv_clipboard.Rows.Add(_line);
            }
            this.dgv_permanent.Rows.Clear();
            foreach (string _line in this.lbx_new_first_perm.Items)
            {
                this.dgv_permanent.Rows.Add(_line);
            }
            this.pr_check_clipboard_sort();
            this.pr_check_clipboard_content();
        }

        /// <summary>
        /// The columns use programmatic sort mode, so rows are sorted only here. For any value
        /// other than "D" or "A", including "L", rows keep list order, newest first.
        /// </summary>
        public void pr_check_clipboard_sort()
        {
            if (this._control.listorder == "D")
            {
                this.dgv_clipboard.Sort(this.col_clipboard, ListSortDirection.Descending);
                this.dgv_permanent.Sort(this.col_permanent, ListSortDirection.Descending);
            }
            else if (this._control.listorder == "A")
            {
                this.dgv_clipboard.Sort(this.col_clipboard, ListSortDirection.Ascending);
                this.dgv_permanent.Sort(this.col_permanent, ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Clear is enabled only when the temporary pane has rows, and Save when either pane has
        /// rows. A row menu is attached to its grid only while that grid has a selected cell,
        /// because the menu actions act on SelectedCells[0].
        /// </summary>
        public void pr_check_clipboard_content()
        {
            if (this.dgv_clipboard.Rows.Count > 0)
            {
                this.clearAllToolStripMenuItem.Enabled = true;
                this.saveAllToolStripMenuItem.Enabled = true;
                if (this.dgv_clipboard.SelectedCells.Count > 0)
                {
                    this.dgv_clipboard.ContextMenuStrip = this.cms_copytext;
                    this.cms_copytext.Enabled = true;
                }
                else
                {
                    this.dgv_clipboard.ContextMenuStrip = null;
                    this.cms_copytext.Enabled = false;
                }
            }
            else
            {
                this.dgv_clipboard.ContextMenuStrip = null;
                this.clearAllToolStripMenuItem.Enabled = false;
                if (this.dgv_permanent.Rows.Count == 0)
                {
                    this.saveAllToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.saveAllToolStripMenuItem.Enabled = true;
                }
            }
            if (this.dgv_permanent.Rows.Count > 0 && this.dgv_permanent.SelectedCells.Count > 0)
            {
                this.dgv_permanent.ContextMenuStrip = this.cms_copytext_p;
                this.cms_copytext_p.Enabled = true;
            }
            else
            {
                this.dgv_permanent.ContextMenuStrip = null;
                this.cms_copytext_p.Enabled = false;
            }
        }

        #endregion
                
        #region External events

        /// <summary>
        /// Reacts only while the cursor is outside the working area, where the tray is. It records
        /// the icon position that the popup, close, leave and resize checks all measure from, and
        /// arms the one-second popup timer unless the popup is already shown or settings are open.
        /// </summary>
        private void nfi_action_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.fn_check_border())
            {
                return;
            }
            this.pt_iconpos = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            this.dgv_clipboard.ClearSelection();
            this.dgv_permanent.ClearSelection();

            if (this.WindowState != FormWindowState.Normal & !this.bl_disable_form1)
            {
                this.tmr_popup.Enabled = true;
                this.tmr_popup.Start();
            }
        }

        /// <summary>
        /// A left click while the clipboard holds text puts that text at the top of the temporary
        /// pane and makes the icon blink. The blink timer then saves the backup, and the popup
        /// timer is restarted. A right click stops the popup and close timers, so the tray menu
        /// opens without the popup.
        /// </summary>
        private void nfi_action_Click(object sender, MouseEventArgs e)
        {
            if (this.bl_disable_form1)
            {
                return;
            }
            if (e.Button == MouseButtons.Left & Clipboard.ContainsText())
            {
                this.nfi_action.Icon = this.ic_blink;
                this.tmr_blink.Enabled = true;
                this.tmr_blink.Start();
                this.tmr_popup.Stop();
                this.tmr_popup.Enabled = false;
                this.tmr_close.Stop();
                this.tmr_close.Enabled = false;
                
                string _text = Clipboard.GetText();
                this.pr_remove_existing(this.dgv_clipboard, _text);
                this.dgv_clipboard.Rows.Insert(0, _text);
                this.lbx_new_first_temp.Items.Insert(0, _text);
                // A limit of 500 leaves the list untrimmed; below it, the oldest items are dropped
                // from the end. Example: with a limit of 30 and 31 items after the insert, one
                // item is removed.
                if (this._control.lastlines < 500)
                {
                    while (this.lbx_new_first_temp.Items.Count > this._control.lastlines)
                    {
                        this.lbx_new_first_temp.Items.RemoveAt(this.lbx_new_first_temp.Items.Count - 1);
                    }
                }
                this.pr_load_datagrid();
                
                this.pr_check_clipboard_sort();
                this.pr_check_clipboard_content();
                this.tbc_clipboards.SelectedTab = this.tbp_temporary;

                this.tmr_popup.Enabled = true;
                this.tmr_popup.Start();
            }

            if (e.Button == MouseButtons.Right)
            {
                this.tmr_popup.Stop();
                this.tmr_popup.Enabled = false;
                this.tmr_close.Stop();
                this.tmr_close.Enabled = false;

            }
        }
            
        /// <summary>
        /// Fires once, 200 ms after a capture: it restores the normal icon and writes every entry
        /// to the backup file.
        /// </summary>
        private void tmr_blink_Tick(object sender, System.EventArgs e)
        {
            this.nfi_action.Icon = this.ic_normal;
            this.tmr_blink.Stop();
            this.tmr_blink.Enabled = false;
            // save clipboard-backup
            this.pr_save_clipboard(true, true, false);
        }

        /// <summary>
        /// Fires once, one second after the hover began. The popup is sized, placed and shown only
        /// if the cursor is still within 10 px of the recorded icon point and settings are closed,
        /// and leave polling then starts. While settings are open, the close timer is started
        /// instead.
        /// </summary>
        private void tmr_popup_Tick(object sender, System.EventArgs e)
        {
            Point _pos = Control.MousePosition;
            if (_pos.X > (this.pt_iconpos.X - 10) && Control.MousePosition.X < (this.pt_iconpos.X + 10) &&
                Control.MousePosition.Y > (this.pt_iconpos.Y - 10) && Control.MousePosition.Y < (this.pt_iconpos.Y + 10)
                && !this.bl_disable_form1)
            {
                this.Size = this.fn_get_size();
                this.Location = this.fn_get_position();
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.tmr_leave.Enabled = true;
                this.tmr_leave.Start();
            }
            this.tmr_popup.Stop();
            this.tmr_popup.Enabled = false;
            if (this.bl_disable_form1)
            {
                this.tmr_close.Enabled = true;
                this.tmr_close.Start();
            }
        }

        /// <summary>
        /// Every 2 s, the form stays up while the cursor is near the icon; otherwise the form is
        /// hidden and the timer stops. Turning Enabled off and on restarts the count from zero.
        /// </summary>
        private void tmr_close_Tick(object sender, System.EventArgs e)
        {
            Point _pos = Control.MousePosition;
            if (_pos.X > (this.pt_iconpos.X - 10) && Control.MousePosition.X < (this.pt_iconpos.X + 10) &
                Control.MousePosition.Y > (this.pt_iconpos.Y - 10) && Control.MousePosition.Y < (this.pt_iconpos.Y + 10))
            {
                this.tmr_close.Enabled = false;
                // Turning the timer off and back on restarts its two-second interval.
                this.tmr_close.Enabled = true;
                this.tmr_close.Start();
            }
            else
            {
                this.Hide();
                this.WindowState = FormWindowState.Minimized;
                this.tmr_close.Stop();
                this.tmr_close.Enabled = false;
            }
        }

        private void tmr_leave_Tick(object sender, EventArgs e)
        {
            this.pr_mouse_leave();
        }

        /// <summary>
        /// Entering the popup or any of its controls cancels the pending popup, close and blink
        /// timers and starts leave polling, so the popup hides only through pr_mouse_leave.
        /// </summary>
        private void clipboard_MouseEnter(object sender, EventArgs e)
        {
            this.tmr_popup.Stop();
            this.tmr_popup.Enabled = false;
            this.tmr_close.Stop();
            this.tmr_close.Enabled = false;
            this.tmr_blink.Stop();
            this.tmr_blink.Enabled = false;
            this.tmr_leave.Enabled = true;
            this.tmr_leave.Start();
        }

        /// <summary>
        /// Clicking a row copies its text to the system clipboard and remembers it per pane;
        /// pr_mouse_leave moves that line to the top once the popup hides.
        /// </summary>
        private void clipboard_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Name == "dgv_clipboard")
            {
                if (this.dgv_clipboard.SelectedCells.Count == 0)
                {
                    return;
                }
                this.st_copytext_t = this.dgv_clipboard.SelectedCells[0].Value.ToString();
                Clipboard.SetText(this.st_copytext_t);
            }
            else
            {
                if (this.dgv_permanent.SelectedCells.Count == 0)
                {
                    return;
                }
                this.st_copytext_p = this.dgv_permanent.SelectedCells[0].Value.ToString();
                Clipboard.SetText(this.st_copytext_p);
            }
        }

        /// <summary>
        /// A right click selects the row under the pointer first, so the row menu then acts on that
        /// row.
        /// </summary>
        private void clipboard_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // check for right click
            if (e.Button == MouseButtons.Right)
            {
                if (((DataGridView)sender).Name == "dgv_clipboard")
                {
                    this.dgv_clipboard.CurrentCell = this.dgv_clipboard.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.dgv_clipboard.Rows[e.RowIndex].Selected = true;
                }
                else
                {
                    this.dgv_permanent.CurrentCell = this.dgv_permanent.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.dgv_permanent.Rows[e.RowIndex].Selected = true;
                }	
            }
        }

        /// <summary>
        /// Removes the selected temporary line from both the grid and the list.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgv_clipboard.SelectedCells.Count == 0)
            {
                return;
            }
            
            this.pr_remove_existing(this.dgv_clipboard, this.dgv_clipboard.SelectedCells[0].Value.ToString());
            this.pr_check_clipboard_content();
        }

        /// <summary>
        /// Moves the selected temporary line to the top of the permanent pane. Any copy already in
        /// the permanent pane is removed first, so the line appears there once.
        /// </summary>
        private void moveToPermanentPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgv_clipboard.SelectedCells.Count == 0)
            {
                return;
            }
            string _text = this.dgv_clipboard.SelectedCells[0].Value.ToString();
            this.pr_remove_existing(this.dgv_clipboard, _text);
            this.pr_remove_existing(this.dgv_permanent, _text);
            this.dgv_permanent.Rows.Insert(0, _text);
            this.lbx_new_first_perm.Items.Insert(0, _text);
            this.pr_load_datagrid();
            this.pr_check_clipboard_sort();
            this.pr_check_clipboard_content();
        }

        /// <summary>
        /// After a YES confirmation, empties the temporary pane and writes the main file with
        /// permanent lines only. That write also deletes the backup, so the cleared lines do not
        /// return at the next start-up.
        /// </summary>
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string _yn = DranoLixMain.mboxwarn_yn.ShowBox("All temporary items will be erased! Continue?", "Warning");
            if (_yn == "YES")
            {
                this.dgv_clipboard.Rows.Clear();
                this.lbx_new_first_temp.Items.Clear();
                this.pr_save_clipboard(false, false, true);                
                this.pr_check_clipboard_content();
            }
        }

        /// <summary>
        /// Setting bl_close makes pr_formclosing save and let the form close, instead of hiding it.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bl_close = true;
            this.Close();
        }
                
        /// <summary>
        /// While the modal settings dialog is open, the popup and the tray menu are disabled. The
        /// dialog receives this form, the combined entry count and _controledit, a copy of the
        /// settings. If the copy differs afterwards, it becomes the active settings, is saved, the
        /// temporary list is trimmed to the new limit and both grids are rebuilt.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bl_disable_form1 = true;
            this.cms_menu.Enabled = false;            
            this.in_total_number = this.dgv_clipboard.Rows.Count + this.dgv_permanent.Rows.Count;
            this._controledit = this._control.Clone();
            settings _settings = new settings(this);
            _settings.ShowDialog();
            this.bl_disable_form1 = false;
            this.cms_menu.Enabled = true;
            if (!fn_compare(this._control, this._controledit))
            {
                this._control = this._controledit.Clone();
                pr_save_control();
                if (this._control.lastlines < 500)
                {
                    while (this.lbx_new_first_temp.Items.Count > this._control.lastlines)
                    {
                        this.lbx_new_first_temp.Items.RemoveAt(this.lbx_new_first_temp.Items.Count - 1);
                    }
                }                
                this.pr_load_datagrid();
                this.pr_check_clipboard_sort();
            }
        }

        /// <summary>
        /// bl_cms_menu stops pr_mouse_leave from hiding the popup while the tray menu is open.
        /// Leave polling is started so that the popup can hide once the menu closes.
        /// </summary>
        private void cms_menu_Opened(object sender, EventArgs e)
        {
            this.bl_cms_menu = true;
            this.tmr_popup.Stop();
            this.tmr_popup.Enabled = false;
            this.tmr_close.Stop();
            this.tmr_close.Enabled = false;
            this.tmr_blink.Stop();
            this.tmr_blink.Enabled = false;
            this.tmr_leave.Enabled = true;
            this.tmr_leave.Start();
        }
        
        private void saveAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pr_save_clipboard(false, true, false);
        }

        /// <summary>
        /// Records the popup's size when the user resizes it, as the width and maximum height that
        /// fn_get_size uses. Resizes made while the cursor is near the icon are ignored;
        /// tmr_popup_Tick sets the size under that condition, so an autosized height does not
        /// overwrite the stored size.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Normal)
            {
                return;
            }
            Point _pos = Cursor.Position;
            if (_pos.X > (this.pt_iconpos.X - 10) && Cursor.Position.X < (this.pt_iconpos.X + 10) &
                Cursor.Position.Y > (this.pt_iconpos.Y - 10) && Cursor.Position.Y < (this.pt_iconpos.Y + 10))
            {
                return;
            }
            this.in_size_width = this.Bounds.Width;
            this.in_size_height = this.Bounds.Height;
        }

        private void clipboard_SelectionChanged(object sender, EventArgs e)
        {
            this.pr_check_clipboard_content();
        }

        private void cms_menu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.bl_cms_menu = false;
        }

        /// <summary>
        /// Opens the logo's web address through the shell's default handler.
        /// </summary>
        private void pbx_logo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Removes the selected permanent line from both the grid and the list.
        /// </summary>
        private void removeSelectedPerm_Click(object sender, EventArgs e)
        {
            if (this.dgv_permanent.SelectedCells.Count == 0)
            {
                return;
            }

            this.pr_remove_existing(this.dgv_permanent, this.dgv_permanent.SelectedCells[0].Value.ToString());
            this.pr_check_clipboard_content();
        }

        /// <summary>
        /// Cancels opening the tray menu while the settings dialog is open.
        /// </summary>
        private void cms_menu_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = this.bl_disable_form1;
        }

        #endregion
        
    }
}
