using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxviRa;
using Microsoft.Win32;
using Ralmerio.WinCtlLib;
using Xunit;

/// <summary>
/// FormMain started as Program starts it, on a database copied from the new-database template
/// (DbPath, in its own folder Dir) and set in the registry as the active database. A timer
/// answers the modal windows as a user would, listing them in Modals: each message box is noted
/// in Boxes and closed (a Yes/No question gets Answer), a file dialog is given FileName
/// (cancelled when null), the licence dialog is cancelled. Dialog, when set, sees every modal
/// window first and returns true for those it has dealt with. Dispose closes the window and puts
/// the registry back.
/// </summary>
public class MainWindowHarness : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "mainwin-" + Guid.NewGuid().ToString("N"));
    public readonly string DbPath;
    public readonly FormMain Main;
    public readonly List<string> Boxes = new List<string>();
    public readonly List<string> Modals = new List<string>();   // type names of the modal windows answered, in turn
    public DialogResult Answer = DialogResult.Yes;
    public string FileName;
    public Func<Form, bool> Dialog;

    readonly Timer closer = new Timer { Interval = 50 };
    readonly HashSet<Form> busy = new HashSet<Form>();   // windows with an answer pending
    readonly string oldActiveDb;

    public MainWindowHarness()
    {
        Directory.CreateDirectory(Dir);
        DbPath = NewDatabase("Main.mdb");
        oldActiveDb = ActiveDatabase;
        ActiveDatabase = DbPath;
        closer.Tick += delegate { AnswerModals(); };
        closer.Start();
        LastFolder("SetValue", Dir);
        Main = new FormMain();
        Main.Show();    // Load: the licence dialog and the warning, answered by the timer
    }

    public void Dispose()
    {
        if (!Main.IsDisposed)
            Main.Close();
        Main.Dispose();
        closer.Dispose();
        LastFolder("RemoveClassValue");
        ActiveDatabase = oldActiveDb;
        Directory.Delete(Dir, true);
    }

    /// <summary>
    /// Mono's file dialog opens in the folder it showed last, kept in ~/.mono/mwf_config, and
    /// hangs on Open when that folder is gone: the window's dialogs start in Dir, and the setting
    /// is dropped when Dir is.
    /// </summary>
    static void LastFolder(string method, params object[] value)
    {
        Type config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
        if (config != null)
            config.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { "FileDialog", "LastFolder" }.Concat(value).ToArray());
    }

    /// <summary>A copy of the new-database template in Dir.</summary>
    public string NewDatabase(string name)
    {
        string path = Path.Combine(Dir, name);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UtInfo.rk_NewDbValueName), path, true);
        return path;
    }

    /// <summary>The database the server loads, as FormMain reads and writes it (HKLM).</summary>
    public static string ActiveDatabase
    {
        get
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UtInfo.rk_ActiveDbKeyName))
                return key == null ? "" : (string)key.GetValue(UtInfo.rk_ActiveDbValueName, "");
        }
        set
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UtInfo.rk_ActiveDbKeyName))
                key.SetValue(UtInfo.rk_ActiveDbValueName, value);
        }
    }

    /// <summary>A private field of the window (control, ribbon item or state).</summary>
    public T Field<T>(string name)
    {
        return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Main);
    }

    /// <summary>A private method of the window.</summary>
    public object Call(string name, params object[] args)
    {
        return typeof(FormMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, args);
    }

    /// <summary>Clicks an enabled ribbon button or menu item of the window, as a user does.</summary>
    public void Click(string item)
    {
        object o = Field<object>(item);
        ToolStripItem menuItem = o as ToolStripItem;
        if (menuItem != null)
        {
            menuItem.PerformClick();
            return;
        }
        RibbonButton button = (RibbonButton)o;
        Assert.True(button.Enabled, item + " is disabled");
        typeof(RibbonButton).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, null);
    }

    public TreeView Tree { get { return Field<TreeView>("treeView"); } }
    public ListView List { get { return Field<ListView>("listView"); } }

    /// <summary>Selects the tree node found by its texts from the root, as a click on it does.</summary>
    public TreeNode Select(params string[] path)
    {
        TreeNodeCollection nodes = Tree.Nodes;
        TreeNode node = null;
        foreach (string text in path)
        {
            node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
            nodes = node.Nodes;
        }
        Tree.SelectedNode = node;
        Call("treeView_Enter", Tree, EventArgs.Empty);
        return node;
    }

    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c))
                yield return d;
        }
    }

    public static void Press(Form form, string text)
    {
        All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
    }

    void AnswerModals()
    {
        // Mono does not tick a timer again while its Tick runs, so each window is answered from
        // the message loop instead: a window opened by that answer (a message box over a dialog)
        // is then answered by the next tick.
        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
            if (busy.Add(form))
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try { AnswerModal(form); }
                    finally { busy.Remove(form); }
                });
    }

    void AnswerModal(Form form)
    {
        Modals.Add(form.GetType().Name);
        if (Dialog != null && Dialog(form))
            return;
        string type = form.GetType().Name;
        if (type == "MessageBoxForm")
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Boxes.Add(text != null ? (string)text.GetValue(form) : form.Text);
            bool question = All(form).OfType<Button>().Any(b => b.Text.Replace("&", "") == "Yes");
            Press(form, question ? Answer.ToString() : "OK");
        }
        else if (type == "DialogForm" && FileName != null)
        {
            // The file dialog: its file name box (the editable combo box), then Save or Open.
            All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
        }
        else if (type == "DialogForm" || form is DlgRSARegister)
            Press(form, "Cancel");
    }
}
