using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralmerio.CompOPC;

/// <summary>
/// What FormMain hands an editor page: a database copied from the new-database template, the
/// tree, the status label, and the panel SetOnActiveArea shows the page in. The message boxes a
/// page shows are noted in boxes and closed, as a user closes them.
/// </summary>
public abstract class EditorPageHost : IDisposable
{
    protected CompMDB m_compMDB = new CompMDB();
    protected TreeView treeView = new TreeView();
    protected ToolStripStatusLabel StatusLabelInfo = new ToolStripStatusLabel();
    protected readonly Form host = new Form();
    protected readonly Panel panel = new Panel();
    protected readonly string path = Path.GetTempFileName();
    protected readonly List<string> boxes = new List<string>();
    readonly Timer closer = new Timer { Interval = 50 };

    protected EditorPageHost()
    {
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NewFileFatekSerialOPC"), path, true);
        if (!m_compMDB.SetConnection(path, "", "", ""))
            throw new InvalidOperationException("the template did not open");
        closer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                boxes.Add(text != null ? (string)text.GetValue(box) : box.Text);
                box.Close();
            }
        };
        closer.Start();
        host.Controls.Add(treeView);
        host.Controls.Add(panel);
    }

    public void Dispose()
    {
        host.Dispose();
        closer.Dispose();
        File.Delete(path);
    }

    /// <summary>The control of the page by its name.</summary>
    protected static T C<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>The page shown as SetOnActiveArea shows it.</summary>
    protected T Show<T>(T form) where T : Form
    {
        panel.Controls.Clear();
        form.TopLevel = false;
        form.Parent = panel;
        form.Dock = DockStyle.Fill;
        form.Show();
        return form;
    }
}
