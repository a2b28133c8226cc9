// TEMPORARY, delete when FormStart.cs joins the build (it needs the start window's dialogs, from
// a later branch): FormProject keeps its FormStart and calls only UpdateRecentProjects on it, so
// that FormProject compiles before the start window does. The recent list lives in the start
// window's menu, which does not exist yet, so nothing is recorded.
namespace Dallatix.AppBlaster
{
    public class FormStart : System.Windows.Forms.Form
    {
        public void UpdateRecentProjects(string ProjectName)
        {
        }
    }
}
