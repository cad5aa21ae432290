/*
 * Defines what the calendar view needs from its host application: the project file, the global
 * language, task insertion and task info, undo and redo, an editability check, and the save, open
 * and print actions.
 */
using ValdeTra.Mpp;
using System;

namespace Velvario.EnhancedCalendarView.Web
{
    public interface IApplicationEnhancedCalendarDriver
    {
        MPPFile GetProjectFile();
        string GetGlobalLanguage();
        void InsertNewTask(DateTime start);
        Task ShowTaskInfoDialog(Task task);
        void Undo();
        void Redo();
        bool IsViewEditable();
        void Save();
        void Open();
        void Print();
    }
}
