using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Elrivio.Tests
{
    public class FormStatusTests
    {
        /// <summary>
        /// App's order: LngInit (forms built once with IsLng false), then the window built for use. It stays
        /// registered in FormChild.Forms as in the program, so it is hidden, not disposed.
        /// </summary>
        [Fact]
        public void TickShowsFlowStep()
        {
            TestEnv.Init();
            if (!App.IsLng) typeof(App).GetMethod("LngInit", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            var form = new FormStatus();
            form.Show();
            var tick = (Delegate)typeof(Flow).GetField("TimerTick", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (var handler in tick.GetInvocationList().Where(d => d.Target == form)) handler.DynamicInvoke();
            Assert.Equal(Flow.GetFlowStepInfo, form.Controls.Find("xLabelInfo", true).Single().Text);
            form.Hide();
        }
    }
}
