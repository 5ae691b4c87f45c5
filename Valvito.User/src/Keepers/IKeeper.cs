/*
 * Declares what a keeper must provide: plans found from tasks and start and goal conditions,
 * analysis of one plan, and tasks filtered by competences.
 */
using System.Collections.Generic;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;

namespace Valvito.User.Keepers
{
    public interface IKeeper
    {
        List<Plan> Search(List<Task> tasks, List<Condition> initConditions, List<Condition> goalConditions);

        void Analyzer(Plan planToAnalyze, int taskcounter);

        List<Task> FilterByCompetences(List<Competence> availableCompetences, List<Task> tasksToFilter);
    }
}
