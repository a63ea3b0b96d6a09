using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace MiveRio.Tests
{
    // Each test starts its own main, as Program does, over its own data folder.
    public class main_tests : IDisposable
    {
        private main _main;
        private readonly string st_dir = Path.Combine(Path.GetTempPath(), "polycopy_" + Guid.NewGuid().ToString("N"));

        public main_tests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", st_dir);
        }

        public void Dispose()
        {
            this.pr_stop();
            Directory.Delete(st_dir, true);
        }

        private void pr_start()
        {
            this.pr_stop();
            _main = new main();
            _main.Show();
        }

        private void pr_stop()
        {
            if (_main != null)
            {
                _main.mt_mutex.Close();
                _main.Dispose();
                _main = null;
            }
        }

        // main joins its file names with a backslash; on Mono that is part of the name
        private string fn_file(string par_name)
        {
            return Directory.CreateDirectory(Path.Combine(st_dir, "DranoLix PolyCopy")).FullName + @"\" + par_name;
        }

        private void pr_write(string par_name, object par_data)
        {
            using (FileStream _stream = File.Create(this.fn_file(par_name)))
            {
                new XmlSerializer(par_data.GetType()).Serialize(_stream, par_data);
            }
        }

        private T fn_read<T>(string par_name)
        {
            using (FileStream _stream = File.OpenRead(this.fn_file(par_name)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(_stream);
            }
        }

        private void pr_write_items(string par_name, string[] par_temp, string[] par_perm)
        {
            clipboard _clipboard = new clipboard();
            _clipboard.items.AddRange(par_temp.Select(_line => new clipboardline { line = _line }));
            _clipboard.items.AddRange(par_perm.Select(_line => new clipboardline { line = _line, permanent = true }));
            this.pr_write(par_name, _clipboard);
        }

        private string[] fn_lines(string par_name, bool par_permanent)
        {
            return this.fn_read<clipboard>(par_name).items.Where(_item => _item.permanent == par_permanent).Select(_item => _item.line).ToArray();
        }

        private control fn_control(int par_lastlines, string par_listorder)
        {
            return new control { savelist = true, listorder = par_listorder, lastlines = par_lastlines, autosize = true, formsize = new Size(333, 516) };
        }

        // private members are reached by name: a method is called, a field is read, or set when a value is given
        private static object fn_member(object par_obj, string par_name, params object[] par_args)
        {
            const BindingFlags _flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            MethodInfo _method = par_obj.GetType().GetMethod(par_name, _flags);
            if (_method != null)
            {
                return _method.Invoke(par_obj, par_args);
            }
            FieldInfo _field = par_obj.GetType().GetField(par_name, _flags);
            if (par_args.Length == 1)
            {
                _field.SetValue(par_obj, par_args[0]);
            }
            return _field.GetValue(par_obj);
        }

        private void pr_click(string par_handler)
        {
            fn_member(_main, par_handler, _main, EventArgs.Empty);
        }

        private string[] fn_rows(string par_dgv)
        {
            return ((DataGridView)fn_member(_main, par_dgv)).Rows.Cast<DataGridViewRow>().Select(_row => _row.Cells[0].Value.ToString()).ToArray();
        }

        private void pr_select(string par_dgv, int par_row)
        {
            DataGridView _dgv = (DataGridView)fn_member(_main, par_dgv);
            _dgv.CurrentCell = _dgv.Rows[par_row].Cells[0];
        }

        // answers the modal forms that open, one step each, from a timer that runs inside their message loop;
        // a step runs after the tick, so that a form it opens is answered by the next
        private void pr_answer(params Action<Form>[] par_steps)
        {
            int _step = 0;
            Form _last = null;
            Timer _timer = new Timer { Interval = 200 };
            _timer.Tick += delegate
            {
                Form _form = Application.OpenForms.Cast<Form>().LastOrDefault(_open => !(_open is main) && _open.Visible);
                if (_form == null || _form == _last)
                {
                    return;
                }
                _last = _form;
                if (++_step == par_steps.Length)
                {
                    _timer.Stop();
                }
                Action<Form> _action = par_steps[_step - 1];
                _form.BeginInvoke((MethodInvoker)delegate { _action(_form); });
            };
            _timer.Start();
        }

        [Fact]
        public void start_loads_the_settings_and_the_temporary_file_before_clipboard_dat()
        {
            this.pr_write("control.dat", this.fn_control(7, "A"));
            this.pr_write_items("clipboardtemp.dat", new[] { "t2", "t1" }, new[] { "p1" });
            this.pr_write_items("clipboard.dat", new[] { "old" }, new string[0]);
            this.pr_start();

            Assert.Equal(7, _main._control.lastlines);
            Assert.Equal(new[] { "t1", "t2" }, this.fn_rows("dgv_clipboard"));
            Assert.Equal(new[] { "p1" }, this.fn_rows("dgv_permanent"));
        }

        [Fact]
        public void settings_file_absent_damaged_or_out_of_range_gives_defaults()
        {
            this.pr_start();
            control _control = this.fn_read<control>("control.dat");
            Assert.Equal(new object[] { true, "L", 30, true }, new object[] { _control.savelist, _control.listorder, _control.lastlines, _control.autosize });

            File.WriteAllText(this.fn_file("control.dat"), "<control><lastlines>x");
            bool _warned = false;
            this.pr_answer(_form => { _warned = true; _form.DialogResult = DialogResult.OK; });
            this.pr_start();
            Assert.True(_warned);
            Assert.Equal(30, this.fn_read<control>("control.dat").lastlines);

            this.pr_write("control.dat", this.fn_control(501, "X"));
            this.pr_start();
            Assert.Equal(30, _main._control.lastlines);
            Assert.Equal("L", _main._control.listorder);
        }

        [Fact]
        public void damaged_items_file_falls_back_to_clipboard_dat_else_warns_and_is_deleted()
        {
            File.WriteAllText(this.fn_file("clipboardtemp.dat"), "<clipboard><items>");
            this.pr_write_items("clipboard.dat", new[] { "saved" }, new string[0]);
            this.pr_start();
            Assert.Equal(new[] { "saved" }, this.fn_rows("dgv_clipboard"));
            Assert.False(File.Exists(this.fn_file("clipboardtemp.dat")));

            File.WriteAllText(this.fn_file("clipboard.dat"), "<clipboard><items>");
            bool _warned = false;
            this.pr_answer(_form => { _warned = true; _form.DialogResult = DialogResult.OK; });
            this.pr_start();
            Assert.True(_warned);
            Assert.Empty(this.fn_rows("dgv_clipboard"));
            Assert.False(File.Exists(this.fn_file("clipboard.dat")));

            File.WriteAllText(this.fn_file("clipboardtemp.dat"), "<clipboard><items>");
            _warned = false;
            this.pr_answer(_form => { _warned = true; _form.DialogResult = DialogResult.OK; });
            this.pr_start();
            Assert.True(_warned);
            Assert.False(File.Exists(this.fn_file("clipboardtemp.dat")));
        }

        [Fact]
        public void left_click_on_the_tray_icon_takes_the_clipboard_text()
        {
            this.pr_start();
            _main._control.lastlines = 2;
            foreach (string _text in new[] { "a", "b", "a", "c" })
            {
                Clipboard.SetText(_text);
                fn_member(_main, "nfi_action_Click", _main, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
            Assert.Equal(new[] { "c", "a" }, this.fn_rows("dgv_clipboard"));

            this.pr_click("tmr_blink_Tick");
            Assert.Equal(new[] { "c", "a" }, this.fn_lines("clipboardtemp.dat", false));
        }

        [Fact]
        public void pane_opens_by_the_cursor_hides_when_it_leaves_and_the_close_box_only_hides_it()
        {
            this.pr_write_items("clipboard.dat", new[] { "a", "b" }, new string[0]);
            this.pr_start();
            Rectangle _area = Screen.PrimaryScreen.WorkingArea;
            Cursor.Position = new Point(_area.X + _area.Width / 2, _area.Y + _area.Height / 2);
            fn_member(_main, "pt_iconpos", Cursor.Position);
            this.pr_click("tmr_popup_Tick");

            Assert.True(_main.Visible);
            Assert.True(_area.Contains(_main.Bounds));
            Assert.True(_main.Height < 516);

            Cursor.Position = new Point(_area.X, _area.Y);
            this.pr_click("tmr_leave_Tick");
            Assert.False(_main.Visible);

            _main.Show();
            _main.Close();
            Assert.False(_main.Visible);
            Assert.False(_main.IsDisposed);
        }

        [Fact]
        public void picked_item_goes_to_the_clipboard_and_to_the_top_when_the_pane_hides()
        {
            this.pr_write_items("clipboard.dat", new[] { "x", "y" }, new[] { "p", "q" });
            this.pr_start();
            Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Right - 1, 0);

            this.pr_select("dgv_clipboard", 1);
            fn_member(_main, "clipboard_CellClick", fn_member(_main, "dgv_clipboard"), new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("y", Clipboard.GetText());
            this.pr_select("dgv_permanent", 1);
            fn_member(_main, "clipboard_CellClick", fn_member(_main, "dgv_permanent"), new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("q", Clipboard.GetText());

            _main.pr_mouse_leave();
            Assert.Equal(new[] { "y", "x" }, this.fn_rows("dgv_clipboard"));
            Assert.Equal(new[] { "q", "p" }, this.fn_rows("dgv_permanent"));
        }

        [Fact]
        public void temporary_menu_removes_and_moves_to_the_permanent_pane()
        {
            this.pr_write_items("clipboard.dat", new[] { "a", "b", "c" }, new[] { "p" });
            this.pr_start();
            this.pr_select("dgv_clipboard", 1);
            this.pr_click("removeToolStripMenuItem_Click");
            Assert.Equal(new[] { "a", "c" }, this.fn_rows("dgv_clipboard"));

            this.pr_select("dgv_clipboard", 1);
            this.pr_click("moveToPermanentPaneToolStripMenuItem_Click");
            Assert.Equal(new[] { "a" }, this.fn_rows("dgv_clipboard"));
            Assert.Equal(new[] { "c", "p" }, this.fn_rows("dgv_permanent"));
        }

        [Fact]
        public void permanent_menu_removes_the_selected_item()
        {
            this.pr_write_items("clipboard.dat", new[] { "a" }, new[] { "p", "q" });
            this.pr_start();
            this.pr_select("dgv_permanent", 1);
            this.pr_click("removeSelectedPerm_Click");
            Assert.Equal(new[] { "p" }, this.fn_rows("dgv_permanent"));
            Assert.Equal(new[] { "a" }, this.fn_rows("dgv_clipboard"));
        }

        [Fact]
        public void settings_ok_saves_the_change_and_cuts_the_temporary_list()
        {
            this.pr_write_items("clipboard.dat", new[] { "c", "b", "a" }, new[] { "p" });
            this.pr_start();
            this.pr_answer(_form =>
            {
                ((NumericUpDown)fn_member(_form, "nud_lastlines")).Value = 2;
                ((RadioButton)fn_member(_form, "rbt_alphabetical")).Checked = true;
                ((Button)fn_member(_form, "btn_ok")).PerformClick();
            });
            this.pr_click("settingsToolStripMenuItem_Click");

            control _control = this.fn_read<control>("control.dat");
            Assert.Equal(2, _control.lastlines);
            Assert.Equal("A", _control.listorder);
            Assert.Equal(new[] { "b", "c" }, this.fn_rows("dgv_clipboard"));
        }

        [Fact]
        public void settings_cancel_changes_nothing_and_delete_all_empties_both_panes()
        {
            this.pr_write_items("clipboard.dat", new[] { "a" }, new[] { "p" });
            this.pr_write_items("clipboardtemp.dat", new[] { "a" }, new[] { "p" });
            this.pr_start();
            string _saved = File.ReadAllText(this.fn_file("control.dat"));
            this.pr_answer(
                _form =>
                {
                    ((NumericUpDown)fn_member(_form, "nud_lastlines")).Value = 1;
                    ((Button)fn_member(_form, "btn_delete_all")).PerformClick();
                },
                _form => _form.DialogResult = DialogResult.Yes,
                _form => ((Button)fn_member(_form, "btn_cancel")).PerformClick());
            this.pr_click("settingsToolStripMenuItem_Click");

            Assert.Equal(30, _main._control.lastlines);
            Assert.Equal(_saved, File.ReadAllText(this.fn_file("control.dat")));
            Assert.Empty(this.fn_rows("dgv_clipboard"));
            Assert.Empty(this.fn_rows("dgv_permanent"));
            Assert.False(File.Exists(this.fn_file("clipboard.dat")));
            Assert.False(File.Exists(this.fn_file("clipboardtemp.dat")));
        }

        [Fact]
        public void save_all_writes_both_panes_and_removes_the_temporary_file()
        {
            this.pr_write_items("clipboardtemp.dat", new[] { "a" }, new[] { "p" });
            this.pr_start();
            this.pr_click("saveAllToolStripMenuItem_Click");
            Assert.Equal(new[] { "a" }, this.fn_lines("clipboard.dat", false));
            Assert.Equal(new[] { "p" }, this.fn_lines("clipboard.dat", true));
            Assert.False(File.Exists(this.fn_file("clipboardtemp.dat")));
        }

        [Fact]
        public void clear_temporary_pane_asks_and_on_yes_keeps_only_the_permanent_items()
        {
            this.pr_write_items("clipboard.dat", new[] { "a" }, new[] { "p" });
            this.pr_start();
            this.pr_answer(_form => _form.DialogResult = DialogResult.No);
            this.pr_click("clearAllToolStripMenuItem_Click");
            Assert.Equal(new[] { "a" }, this.fn_rows("dgv_clipboard"));

            this.pr_answer(_form => _form.DialogResult = DialogResult.Yes);
            this.pr_click("clearAllToolStripMenuItem_Click");
            Assert.Empty(this.fn_rows("dgv_clipboard"));
            Assert.Empty(this.fn_lines("clipboard.dat", false));
            Assert.Equal(new[] { "p" }, this.fn_lines("clipboard.dat", true));
        }

        [Fact]
        public void exit_and_session_end_save_settings_and_items()
        {
            this.pr_write_items("clipboard.dat", new[] { "a" }, new[] { "p" });
            this.pr_start();
            _main._control.savelist = false;
            this.pr_click("exitToolStripMenuItem_Click");
            Assert.True(_main.IsDisposed);
            Assert.False(this.fn_read<control>("control.dat").savelist);
            Assert.Empty(this.fn_lines("clipboard.dat", false));
            Assert.Equal(new[] { "p" }, this.fn_lines("clipboard.dat", true));

            this.pr_write_items("clipboard.dat", new[] { "a" }, new[] { "p" });
            this.pr_start();
            _main._control.savelist = true;
            fn_member(_main, "WndProc", Message.Create(_main.Handle, 0x11, IntPtr.Zero, IntPtr.Zero));
            Assert.True(_main.IsDisposed);
            Assert.Equal(new[] { "a" }, this.fn_lines("clipboard.dat", false));
        }
    }
}
