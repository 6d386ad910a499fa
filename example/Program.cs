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

            foreach (HandSummary summary in new[] { first, second })
            {
                Console.WriteLine("Hand summary {0}: {1} {2}, seat {3}, button {4}, added {5:u}, updated {6:u}",
                    summary.Id, summary.HoleCard1, summary.HoleCard2, summary.Seat, summary.Button,
                    summary.DateAdded, summary.DateUpdated);
            }
        }
    }
}
