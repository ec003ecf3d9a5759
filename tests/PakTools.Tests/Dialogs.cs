using System;
using System.Collections.Generic;
using System.Windows.Forms;

// Answers the message boxes that a test's call shows, from a timer on the test's thread: "Yes" where the
// box has it, else "OK". Titles lists the boxes in the order they were shown.
class Dialogs : IDisposable
{
    public List<string> Titles = new List<string>();
    private Timer timer = new Timer();

    public Dialogs()
    {
        // A WinForms timer ticks only while this thread pumps messages, which the modal box's own
        // loop does while the tested call waits.
        timer.Interval = 100;
        timer.Tick += Answer;
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
    }

    private void Answer(object sender, EventArgs e)
    {
        foreach (Form box in Application.OpenForms)
        {
            // Only visible modal windows count, and each is answered at most once.
            if (!box.Modal || !box.Visible || box.Tag as string == "answered")
                continue;
            if (box.Tag as string != "seen")   // answered on the next tick, once it has settled
            {
                box.Tag = "seen";
                return;
            }
            // Marked before the click so a box that is still closing is not answered again.
            box.Tag = "answered";
            Titles.Add(box.Text);
            Button answer = null;
            foreach (Control button in box.Controls)
            {
                // "Yes" wins over "OK" whatever order the buttons come in.
                if (button.Text == "Yes" || (button.Text == "OK" && answer == null))
                    answer = (Button)button;
            }
            answer.PerformClick();
            return;
        }
    }
}
