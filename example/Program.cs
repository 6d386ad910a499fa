/*
 * Builds two hand summaries for consecutive hands played from the same seat, links both to one
 * shared player and session, and prints each one's keys, hole cards, seat, button and timestamps
 * to the console. Only the second summary gets an update time, so the first prints that field
 * empty.
 */
namespace RalveRix.PokerHandHistory.Example
{
    using System;
    using RalveRix.PokerHandHistory.Data.SqlCompact;

    public static class Program
    {
        public static void Main()
        {
            HandSummary first = HandSummary.CreateHandSummary(1, new DateTime(2026, 12, 1, 20, 0, 0));
            first.HoleCard1 = "Ah";
            first.HoleCard2 = "Kd";
            first.Seat = 3;
            first.Button = 5;

            HandSummary second = HandSummary.CreateHandSummary(2, new DateTime(2026, 12, 1, 20, 2, 0));
            second.HoleCard1 = "7c";
            second.HoleCard2 = "7s";
            second.Seat = 3;
            second.Button = 6;
            second.DateUpdated = new DateTime(2026, 12, 1, 20, 5, 0);

            Player player = new Player { Id = 10 };
            Session session = new Session { Id = 20 };
            first.Hand = new Hand { Id = 100 };
            second.Hand = new Hand { Id = 101 };

            foreach (HandSummary summary in new[] { first, second })
            {
                summary.Player = player;
                summary.Session = session;
                // The session is read through its reference object rather than the navigation
                // property, which gives the same entity once Session is set above; the u format
                // prints both timestamps in sortable form.
                Console.WriteLine("Hand summary {0} of hand {1}, player {2}, session {3}: {4} {5}, seat {6}, button {7}, added {8:u}, updated {9:u}",
                    summary.Id, summary.Hand.Id, summary.Player.Id, summary.SessionReference.Value.Id,
                    summary.HoleCard1, summary.HoleCard2, summary.Seat, summary.Button, summary.DateAdded, summary.DateUpdated);
            }
        }
    }
}
