// The inbox binding's example: what a host app does with it. With a count observer registered, it
// loads the inbox and prints how many messages it loaded, then reads one, deletes one and performs
// the action of one, printing the counts after each. Every answer comes from the SDK's Java side, through the
// callbacks handed to it.
using System;
using Android.Runtime;
using Com.Solnetra.Inbox;
using Solnetra.Function;

namespace InboxExample
{
    /// <summary>A Java callback implemented in managed code.</summary>
    public class Callback : Java.Lang.Object, ICallback
    {
        readonly Action<Java.Lang.Object> process;

        public Callback(Action<Java.Lang.Object> process) => this.process = process;

        public void Process(Java.Lang.Object result) => process(result);
    }

    public static class Program
    {
        public static void Main()
        {
            new SolnetraInboxPlugin().Init();

            var observer = new Callback(count => Console.WriteLine($"  observer: {count} messages in the inbox"));
            SolnetraInbox.RegisterMessagesCountObserver(observer);

            SolnetraInbox.LoadMessages(new Callback(result => Console.WriteLine($"loaded {((JavaList)result).Count} messages")));
            PrintCounts("loaded");

            SolnetraInbox.ReadMessage("msg-1001");
            PrintCounts("read msg-1001");

            SolnetraInbox.DeleteMessage("msg-1002");
            PrintCounts("deleted msg-1002");

            SolnetraInbox.PerformAction("msg-1004");
            PrintCounts("performed the action of msg-1004");

            SolnetraInbox.UnregisterMessagesCountObserver(observer);
        }

        static void PrintCounts(string after)
        {
            string all = null, unread = null, noAction = null;
            SolnetraInbox.MessagesCount(new Callback(count => all = count.ToString()));
            SolnetraInbox.UnreadMessagesCount(new Callback(count => unread = count.ToString()));
            SolnetraInbox.MessagesWithNoActionPerformedCount(new Callback(count => noAction = count.ToString()));
            Console.WriteLine($"{after}: {all} messages, {unread} unread, {noAction} without action");
        }
    }
}
