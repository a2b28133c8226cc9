/*
 * Base UserControl for output-format sheets, holding the owning FormProject and the configured
 * type; subclasses supply the field methods, whose base versions throw.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster;

public class SheetOutputFormat : UserControl
{
    public FormProject fProject;
    public ConfiguredType ConfType;

    private SheetOutputFormat()
    {
        fProject = null;
    }

    public SheetOutputFormat(FormProject fProject, ConfiguredType ConfType)
    {
        this.fProject = fProject;
        this.ConfType = ConfType;
    }

    public int CalcInputBitCount()
    {
        // Without a configured type the input is taken to be 8 bits.
        if (ConfType == null)
            return 8;
        else
            return ConfType.CalcOverallBitCount();
    }

    public virtual void UpdateControls()
    {
        throw new ApplicationException("internal error 461");
    }

    public virtual void RemoveFields()
    {
        throw new ApplicationException("internal error 462");
    }

    public virtual int GetFieldCount()
    {
        throw new ApplicationException("internal error 463");
    }

    public bool TestMaxFieldCount()
    {
        // Checks before a field is added: with 15 fields it returns true so a 16th can be added,
        // and at 16 or more it logs the limit and returns false.
        if (GetFieldCount() >= 16) {
            fProject.Log.WriteLine(String.Format("The number of fields is limited to a number of {0}", 16));
            return false;
        }
        return true;
    }
}
