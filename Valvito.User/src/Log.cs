/*
 * Appends a plain-text trace of a planning run to a RichTextBox that CreateLog stores in a static
 * field: initial or final conditions, the task ID sequence, and the state before and after each
 * task. The plan overload both prints and advances the shared currentState, so calling it once per
 * task in order replays the plan.
 */
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valvito.User
{
    static class Log
    {
        /// <summary>
        /// CreateLog must run before any WriteToLog, otherwise logBox is null and the first append
        /// throws.
        /// </summary>
        static RichTextBox logBox;
        /// <summary>
        /// The caller must assign this before the plan overload runs; that overload iterates it and
        /// then replaces it.
        /// </summary>
        static public List<Condition> currentState;

        public static void CreateLog(RichTextBox rtc)
        {
            logBox = rtc;
        }

        public static void Write(string message)
        {
        }

        public static void WriteToLog(Plan plan, int taskCounter)
        {
            logBox.Text += "Текущее состояние\n";
            foreach(Condition condition in currentState)
            {
                logBox.Text += condition.ToString() + "\n";
            }
            // Combines the state with this task's post-conditions, so calls with taskCounter 0, 1,
            // 2 build up the state task by task.
            currentState = Condition.Summation(currentState, plan.Tasks[taskCounter].PostConditions);


            logBox.Text += "После выполнения задачи " + plan.Tasks[taskCounter].Title.ToString() + "\nНовое состояние\n";
            foreach (Condition condition in currentState)
            {
                logBox.Text += condition.ToString() + "\n";
            }
            logBox.Text += "\n";
        }

        public static void WriteToLog(List<Condition> conditions, int flag)
        {
            // Any flag other than 1 selects the final-conditions header.
            if (flag == 1)
                logBox.Text += "Начальные условия:\n";
            else
                logBox.Text += "Конечные условия:\n";
            foreach (var condition in conditions)
            {
                logBox.Text += condition.ToString() + "\n";
            }
        }

        public static void WriteToLog(Plan plan)
        {
            for (int i = 0; i < plan.Tasks.Count; i++)
            {
                // Every ID is followed by an arrow, including the last, so IDs 3 and 5 give
                // "3->5->".
                logBox.Text += plan.Tasks[i].ID.ToString() + "->";
            }

            logBox.Text += "\n";
        }
    }
}
