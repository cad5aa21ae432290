/*
 * Schedules test messages on the shared in-app message manager and checks how each is run. A due
 * message runs once, one that throws runs once and not again, and one scheduled an hour ahead does
 * not run. Scheduling null writes an error to the console without throwing.
 */
using System;
using System.Threading;
using Velvario.InAppMessages.Core;
using Xunit;

namespace GalraLix.Tests.Parts
{
    public class InAppMessagesTests
    {
        class Message : IInAppMessage
        {
            public int Runs;
            public bool Throws;
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            /// <summary>
            /// Done is set before the throw, so the test can wait on a failing message too.
            /// </summary>
            public void Execute() { Runs++; Done.Set(); if (Throws) throw new InvalidOperationException(); }
        }

        [Fact]
        public void ADueMessageRunsOnceAndAThrowingOneIsDropped()
        {
            var due = new Message();
            var failing = new Message { Throws = true };
            var later = new Message();

            InAppMessagesManager.Instance.ScheduleMessage(due);
            InAppMessagesManager.Instance.ScheduleMessage(failing, TimeSpan.Zero);
            InAppMessagesManager.Instance.ScheduleMessage(later, TimeSpan.FromHours(1));

            Assert.True(due.Done.Wait(5000));
            Assert.True(failing.Done.Wait(5000));
            // The extra wait gives the manager time to run anything a second time; the counts must
            // still be one.
            Thread.Sleep(2500);
            Assert.Equal(1, due.Runs);
            Assert.Equal(1, failing.Runs);
            Assert.Equal(0, later.Runs);
        }

        [Fact]
        public void ANullMessageIsRefused()
        {
            var output = new System.IO.StringWriter();
            var saved = Console.Out;
            Console.SetOut(output);
            try { InAppMessagesManager.Instance.ScheduleMessage(null); }
            finally { Console.SetOut(saved); }
            Assert.Contains("Attempted to schedule a null message.", output.ToString());
        }
    }
}
