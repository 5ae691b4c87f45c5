using System;
using System.Windows.Forms;
using Valvito.CommonLogic.BusinessObjects;
namespace Valvito.User
{
    /// <summary>
    /// The expert confirms that a task is finished. OK records the actual cost and duration into
    /// the task's distributions; any other answer records nothing.
    /// </summary>
    public partial class ExpertForm : Form
    {
        private Task task;

        public ExpertForm(Task task)
        {
            InitializeComponent();
            this.task = task;
            lblTaskTitle.Text = task.Title;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            task.AddNewCost((double)numCost.Value);
            task.AddNewTime((double)numTime.Value);
        }
    }
}
