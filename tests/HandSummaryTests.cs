/*
 * Checks the hand summary entity with tests that create it, change its fields under a recording
 * change tracker, link it to a hand, player and session, and round-trip it through data-contract
 * and XML serialization. The Recorder helper serves both as the entity's change tracker and as a
 * receiver of its property-change events, so one test can compare what each side saw. Every test
 * starts from a detached summary made by the factory method with the fixed Added time.
 */
namespace RalveRix.PokerHandHistory.Data.SqlCompact.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Objects.DataClasses;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Xunit;

    public class HandSummaryTests
    {
        /// <summary>
        /// One fixed timestamp keeps the expected strings and date asserts the same on every run.
        /// </summary>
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
            // A freshly created summary has no context attached, so it is detached and carries no
            // entity key.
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

            // Id starts at 7, so this first write yields no entry; the next write gives Id 7 8.
            summary.Id = 7;
            summary.Id = 8;
            // Writing PlayerId 1 twice yields two entries, PlayerId with an empty old value and
            // then PlayerId 1 1, so unlike Id this setter reports even an unchanged value.
            summary.PlayerId = 1;
            summary.PlayerId = 1;
            summary.SessionId = 2;
            summary.HandId = 3;
            summary.DateAdded = Added.AddDays(1);
            summary.DateUpdated = Added;
            summary.HoleCard1 = "Ah";
            // Clearing a card reports Ah before and nothing after, which the Recorder renders as a
            // trailing space.
            summary.HoleCard1 = null;
            summary.HoleCard2 = "Kd";
            summary.Seat = 4;
            summary.Button = 5;

            // A null value reads back as an empty string, which leaves two spaces between the
            // member name and the new value, as in the Seat entry.
            string[] expected =
            {
                "Id 7 8", "PlayerId  1", "PlayerId 1 1", "SessionId  2", "HandId  3",
                "DateAdded " + Added + " " + Added.AddDays(1), "DateUpdated  " + Added,
                "HoleCard1  Ah", "HoleCard1 Ah ", "HoleCard2  Kd", "Seat  4", "Button  5",
            };
            Assert.Equal(expected, tracker.Changes);
            Assert.Equal(expected, listener.Changes);
        }

        [Fact]
        public void LinksToHandPlayerAndSessionReadBackDirectlyAndThroughTheirReferences()
        {
            HandSummary summary = HandSummary.CreateHandSummary(7, Added);
            Assert.Null(summary.Hand);
            Assert.Null(summary.PlayerReference.Value);
            Assert.Null(summary.Session);

            Hand hand = new Hand { Id = 1 };
            Player player = new Player { Id = 2 };
            Session session = new Session { Id = 3 };
            summary.Hand = hand;
            summary.Player = player;
            summary.Session = session;
            // Assigning null to the reference properties leaves the linked entities in place, as
            // the asserts below require.
            summary.HandReference = null;
            summary.PlayerReference = null;
            summary.SessionReference = null;

            Assert.Same(hand, summary.Hand);
            Assert.Same(player, summary.Player);
            Assert.Same(session, summary.Session);
            Assert.Same(hand, summary.HandReference.Value);
            Assert.Same(player, summary.PlayerReference.Value);
            Assert.Same(session, summary.SessionReference.Value);
        }

        [Fact]
        public void DataContractRoundTripKeepsFieldsLinksAndTheSharedPlayer()
        {
            Player player = new Player { Id = 2 };
            Session session = new Session { Id = 3 };
            List<HandSummary> summaries = new List<HandSummary>
            {
                HandSummary.CreateHandSummary(7, Added),
                HandSummary.CreateHandSummary(8, Added.AddMinutes(2)),
            };
            // Seat takes the loop index and each hand its own Id, 10 and 11, while both summaries
            // share one player and one session.
            for (int i = 0; i < summaries.Count; i++)
            {
                summaries[i].HoleCard1 = "Ah";
                summaries[i].Seat = i;
                summaries[i].Hand = new Hand { Id = 10 + i };
                summaries[i].Player = player;
                summaries[i].Session = session;
            }

            DataContractSerializer serializer = new DataContractSerializer(typeof(List<HandSummary>));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, summaries);
            // Rewinding is needed before reading, since writing leaves the stream position at its
            // end.
            stream.Position = 0;
            List<HandSummary> restored = (List<HandSummary>)serializer.ReadObject(stream);

            Assert.Equal(new long[] { 7, 8 }, restored.ConvertAll(r => r.Id));
            Assert.Equal(new DateTime[] { Added, Added.AddMinutes(2) }, restored.ConvertAll(r => r.DateAdded));
            Assert.Equal(new int?[] { 0, 1 }, restored.ConvertAll(r => r.Seat));
            Assert.Equal("Ah", restored[1].HoleCard1);
            Assert.Equal(new long[] { 10, 11 }, restored.ConvertAll(r => r.Hand.Id));
            Assert.Equal(2, restored[0].Player.Id);
            // Because the entities are serialized as references, the player shared before writing
            // comes back as one object, not two copies.
            Assert.Same(restored[0].Player, restored[1].Player);
            Assert.Same(restored[0].Session, restored[1].SessionReference.Value);
            Assert.Equal(3, restored[1].Session.Id);
        }

        [Fact]
        public void XmlRoundTripKeepsFieldsAndLeavesRelatedEntitiesOut()
        {
            HandSummary summary = HandSummary.CreateHandSummary(7, Added);
            summary.HoleCard2 = "Kd";
            summary.Button = 5;
            summary.Hand = new Hand { Id = 1 };
            summary.Player = new Player { Id = 2 };
            summary.Session = new Session { Id = 3 };

            XmlSerializer serializer = new XmlSerializer(typeof(HandSummary));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, summary);
            HandSummary restored = (HandSummary)serializer.Deserialize(new StringReader(writer.ToString()));

            // The XML output carries only the scalar fields; the related entities are written
            // nowhere and read back as null.
            Assert.DoesNotContain("<Hand>", writer.ToString());
            Assert.DoesNotContain("<Player>", writer.ToString());
            Assert.DoesNotContain("<Session>", writer.ToString());
            Assert.Equal(7, restored.Id);
            Assert.Equal(Added, restored.DateAdded);
            Assert.Equal("Kd", restored.HoleCard2);
            Assert.Equal(5, restored.Button);
            Assert.Null(restored.Hand);
            Assert.Null(restored.Player);
            Assert.Null(restored.Session);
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
                // Completes the entry begun by the last changing call, so calls must come in
                // changing-then-changed pairs; a changed call with no entries fails on an
                // out-of-range index.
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
                // Reads the current value by property name through reflection, so each reported
                // member name must match a public property of the summary.
                return typeof(HandSummary).GetProperty(member).GetValue(this.summary);
            }
        }
    }
}
