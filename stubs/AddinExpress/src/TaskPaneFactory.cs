// Part of the Add-in Express stand-in: creates a task pane (a Form subclass) from the class name a task-pane collection
// item carries, as Add-in Express does, looking first in the add-in module's assembly.
using System;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace AddinExpress
{
    internal static class TaskPaneFactory
    {
        internal static Form Create(string taskPaneClassName, ADXAddinModule owner)
        {
            var type = owner?.GetType().Assembly.GetType(taskPaneClassName)
                       ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(taskPaneClassName)).FirstOrDefault(t => t != null)
                       ?? throw new TypeLoadException($"Task pane class '{taskPaneClassName}' was not found");
            return (Form)Activator.CreateInstance(type);
        }
    }
}
