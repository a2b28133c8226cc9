/*
 * Base UserControl for PAC project tabs, keeping the owning FormProject and its logger, with
 * helpers that select, add or remove combo box items.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster;

public class TabPagePAC : UserControl
{
    public FormProject fProject;
    public Logger Log;
    private TabPagePAC()
    {
        fProject = null;
    }

    public TabPagePAC(FormProject fProject)
    {
        this.fProject = fProject;
        Log = fProject.Log;
    }

    public void SelectItem(ComboBox cb, Object obj)
    {
        // A missing item is logged with the combo's name instead of raising an error, and the
        // current selection stays as it was.
        if (!cb.Items.Contains(obj))
        {
            Log.WriteLine(String.Format("{0}: {1} not found", cb.Name, obj));
            return;
        }
        
        cb.SelectedItem = obj;
        return;
    }

    /// <summary>
    /// When Wanted, adds obj at the end or at the front only if it is absent; otherwise removes it
    /// if present and, if that cleared the selection, selects the first remaining item.
    /// </summary>
    public void SetItem(ComboBox cb, Object obj, bool Wanted, bool Append)
    {
        if (Wanted)
        {
            if (!cb.Items.Contains(obj))
            {
                if (Append)
                    cb.Items.Add(obj);
                else
                    cb.Items.Insert(0, obj);
                return ;
            }
            return ;
        }

        if (!cb.Items.Contains(obj))
            return;

        cb.Items.Remove(obj);
        if ((cb.SelectedItem == null) && (cb.Items.Count >= 1))
            cb.SelectedIndex = 0;
    }
}
