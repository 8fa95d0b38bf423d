/*
 * Represents one numbered version of an A3 with its steps and widget layout, and rebuilds both
 * collections from other data. The two-argument constructor stamps the version, the UTC creation
 * time and the creator's id, full name and screen name from a UserInfo. Only the parameterless
 * constructor presets Layout to an empty list. CreateSteps copies steps, CreateLayout copies
 * widget placements for steps, and CreateDefaultSteps installs seven fixed steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.Users;

namespace PelneNo.Model.A3
{
    public class A3Version {
        public A3Version() {
            Layout = new List<A3StepWidget>();
        }

        public A3Version(int version, UserInfo userInfo) {
            Version = version;
            CreatedDate = DateTime.UtcNow;
            CreatedByUserId = userInfo.UserId;
            CreatedByUser = userInfo.FullName;
            CreatedByUserDisplayName = userInfo.ScreenName;
        }

        public int Id { get; set; }
        public int A3Id { get; set; }
        public int Version { get; set; }
        public string Description { get; set; }

        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }
        public ICollection<A3Step> Steps { get; set; }
        public ICollection<A3StepWidget> Layout { get; set; }

        public void CreateSteps(List<A3Step> steps, UserInfo userInfo) {
            Steps = new List<A3Step>();
            foreach (var step in steps) {
                // Builds a fresh step from the source's sort order, title, language key, style and
                // action-list flag plus the given userInfo; the source's Id and A3VersionId are
                // not passed to the constructor.
                var newStep = new A3Step(step.SortOrder, step.Title, step.TitleLanguageId, step.Style, userInfo, step.IsActionList);
                // Content needs to be explicitly set is it is not mapped by A3Step.
                newStep.Content = step.Content;
                Steps.Add(newStep);
            }
        }

        /// <summary>
        /// Each step that is not project info takes the first widget whose A3StepId equals its Id,
        /// e.g. step 12 takes the widget with A3StepId 12, copied under that step's A3VersionId.
        /// Steps without a match get no widget, and extra widgets sharing an id are ignored.
        /// </summary>
        public void CreateLayout(List<A3StepWidget> layout, List<A3Step> steps) {
            Layout = new List<A3StepWidget>();
            foreach (var step in steps.Where(s=>!s.IsProjectInfo)) {
                var stepWidget = layout.FirstOrDefault(l => l.A3StepId == step.Id);
                if (stepWidget != null) {
                    var newLayout = new A3StepWidget(){
                        A3VersionId =  step.A3VersionId,
                        A3StepId= step.Id,
                        Col = stepWidget.Col,
                        Row =stepWidget.Row,
                        SizeX = stepWidget.SizeX,
                        SizeY = stepWidget.SizeY,
                        Component = stepWidget.Component
                    };
                    Layout.Add(newLayout);
                }
            }
        }
        /// <summary>
        /// Replaces Steps with sort orders 1 to 7, each with an English title, a language key and
        /// an empty style; only step 5 passes true, the slot CreateSteps fills from IsActionList.
        /// </summary>
        public void CreateDefaultSteps(UserInfo userInfo) {
            Steps = new List<A3Step>() {
                new A3Step(1, "Background", "A3_STEP_BACKGROUND", "", userInfo),
                new A3Step(2, "Current situation", "A3_STEP_CURRENT_SITUATION", "", userInfo),
                new A3Step(3, "Goal", "A3_STEP_GOAL", "", userInfo),
                new A3Step(4, "Root Cause Analysis", "A3_STEP_ROOT_CAUSE_ANALYSIS", "", userInfo),
                new A3Step(5, "Action plan", "A3_STEP_ACTIONPLAN", "", userInfo, true),
                new A3Step(6, "Evaluation", "A3_STEP_EVALUATION", "", userInfo),
                new A3Step(7, "Follow-up", "A3_STEP_FOLLOW_UP", "", userInfo),
           };
        }
    }
}
