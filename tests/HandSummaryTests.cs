namespace RalveRix.PokerHandHistory.Data.SqlCompact.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Objects.DataClasses;
    using Xunit;

    public class HandSummaryTests
    {
        private static readonly DateTime Added = new DateTime(2026, 12, 1, 20, 0, 0);

        [Fact]
        public void CreateHandSummarySetsIdAndDateAddedOnlyAndLeavesItDetached()
        {
            HandSummary summary = HandSummary.CreateHandSummary(7, Added);

            Assert.Equal(7, summary.Id);
            Assert.Equal(Added, summary.DateAdded);
            Assert.Null(summary.PlayerId);
            Assert.Null(summary.SessionId);
            Assert.Null(summary.HandId);
            Assert.Null(summary.DateUpdated);
            Assert.Null(summary.HoleCard1);
            Assert.Null(summary.HoleCard2);
            Assert.Null(summary.Seat);
            Assert.Null(summary.Button);
            Assert.Equal(EntityState.Detached, summary.EntityState);
            Assert.Null(summary.EntityKey);
        }

        [Fact]
        public void SettersReportOldValueBeforeAndNewValueAfterTheWrite()
        {
            HandSummary summary = HandSummary.CreateHandSummary(7, Added);
            Recorder tracker = new Recorder(summary);
            Recorder listener = new Recorder(summary);
            ((IEntityWithChangeTracker)summary).SetChangeTracker(tracker);
            summary.PropertyChanging += (s, e) => listener.EntityMemberChanging(e.PropertyName);
            summary.PropertyChanged += (s, e) => listener.EntityMemberChanged(e.PropertyName);

            summary.Id = 7;
            summary.Id = 8;
            summary.PlayerId = 1;
            summary.PlayerId = 1;
            summary.SessionId = 2;
            summary.HandId = 3;
            summary.DateAdded = Added.AddDays(1);
            summary.DateUpdated = Added;
            summary.HoleCard1 = "Ah";
            summary.HoleCard1 = null;
            summary.HoleCard2 = "Kd";
            summary.Seat = 4;
            summary.Button = 5;

            string[] expected =
            {
                "Id 7 8", "PlayerId  1", "PlayerId 1 1", "SessionId  2", "HandId  3",
                "DateAdded " + Added + " " + Added.AddDays(1), "DateUpdated  " + Added,
                "HoleCard1  Ah", "HoleCard1 Ah ", "HoleCard2  Kd", "Seat  4", "Button  5",
            };
            Assert.Equal(expected, tracker.Changes);
            Assert.Equal(expected, listener.Changes);
        }

        // Writes one line a change: the member, its value when the change is coming, and its value
        // once the change is made.
        private sealed class Recorder : IEntityChangeTracker
        {
            private readonly HandSummary summary;

            public Recorder(HandSummary summary)
            {
                this.summary = summary;
            }

            public List<string> Changes { get; } = new List<string>();

            public EntityState EntityState => EntityState.Modified;

            public void EntityMemberChanging(string entityMemberName)
            {
                this.Changes.Add(entityMemberName + " " + this.Read(entityMemberName));
            }

            public void EntityMemberChanged(string entityMemberName)
            {
                this.Changes[this.Changes.Count - 1] += " " + this.Read(entityMemberName);
            }

            public void EntityComplexMemberChanging(string entityMemberName, object complexObject, string complexObjectMemberName)
            {
            }

            public void EntityComplexMemberChanged(string entityMemberName, object complexObject, string complexObjectMemberName)
            {
            }

            private object Read(string member)
            {
                return typeof(HandSummary).GetProperty(member).GetValue(this.summary);
            }
        }
    }
}
