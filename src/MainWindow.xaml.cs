/*
 * A typing trainer builds a 140-character text of random lowercase letters and spaces, shows it
 * one character per timer tick in textOne, and checks each key press against that text. Correct
 * keys append to textTwo and advance indexUser. Wrong keys raise the mistake count, and handled
 * keys stay lit until a key is released. A round ends on the tick that shows the last character or
 * on buttonStop, and both call CheckSpeed before resetting index and indexUser, since the speed
 * comes from those two fields. The slider sets the tick interval and is locked while the timer
 * runs.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace WpfApp6
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Drives the reveal, with each Tick showing one more character. Its IsEnabled flag also
        /// gates key checking in Window_KeyDown, so stopping it ends both revealing and scoring.
        /// </summary>
        DispatcherTimer timer;
        /// <summary>
        /// The text to type, 140 characters. It is filled only in the constructor, so every round
        /// in the same window replays the same text. Its Length is also the total shown in the
        /// title and the bound for both indexes.
        /// </summary>
        char[] litera = new char[140];
        /// <summary>
        /// Position of the next character to reveal. It rises by one per tick, so it also counts
        /// the ticks of the current round, and CheckSpeed turns it into elapsed seconds. It is
        /// reset to 0 when a round ends or is stopped.
        /// </summary>
        int index = 0;
        /// <summary>
        /// Position of the last correctly typed character, or -1 when none is typed yet. So
        /// indexUser + 1 is both the next expected position and the number of correct characters.
        /// For example, after three correct keys it is 2, and the next key is compared with
        /// litera[3].
        /// </summary>
        int indexUser = -1;
        /// <summary>
        /// Wrong or unmatched key presses in the current round. Only buttonStart_Click sets it back
        /// to 0, so the count stays on screen after a round ends.
        /// </summary>
        int mistake = 0;
        /// <summary>
        /// Character the pressed key stands for. Each key block sets it and compares it at once, so
        /// it carries nothing from one press to the next.
        /// </summary>
        char literaUser;
        /// <summary>
        /// Sets up the timer and the text, then puts the slider at its starting level. The timer is
        /// not started here, so nothing is revealed until buttonStart_Click.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // textOne only ever shows revealed characters, which Timer_Tick writes; the user
            // cannot edit it.
            textOne.IsReadOnly = true;
            timer = new DispatcherTimer();
            // One second is the interval until dif_ValueChanged sets one for a whole slider level.
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Tick += Timer_Tick;
            // random picks the letters and r picks the space positions.
            Random random = new Random();
            Random r = new Random();
            // Thirty positions that will hold spaces. Draws may repeat, so the text has at most 30
            // spaces. If two draws both land on 7, only 29 distinct cells become spaces.
            int[] randomSpace = new int[30];
            for (int i = 0; i < randomSpace.Length; i++)
            {
                // Next(0, 140) yields 0 to 139, so every draw is a valid index into litera.
                randomSpace[i] = r.Next(0, litera.Length);
            }
            for (int i = 0; i < litera.Length; i++)
            {
                // Each cell is tested against every drawn position. The first match turns it into
                // a space and stops the search.
                for (int j = 0; j < randomSpace.Length; j++)
                {
                    if (i == randomSpace[j])
                    {
                        litera[i] = ' ';
                        break;
                    }
                    // This letter is written once for each pick that does not match, so a
                    // non-space cell keeps the last value drawn. Next(97, 123) has an exclusive
                    // upper bound, so the letters run from 'a' to 'z'.
                    litera[i] = (char)random.Next(97, 123);
                }
            }
            // Starting level 5, which dif_ValueChanged maps to 3000 ms per tick and CheckSpeed
            // maps to 3 seconds per tick.
            dif.Value = 5;
            // Keeps the slider at level 1 or above, since neither switch has a case below 1.
            dif.Minimum = 1;
        }
        /// <summary>
        /// Runs once per interval while a round is active. It reveals litera[index], then either
        /// moves on or, on the last character, closes the round.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Shows correct characters so far against the total, for example "30 / 140". textTwo
            // grows only on matched keys, so its length equals indexUser + 1 at this point.
            Title = textTwo.Text.Length.ToString() + " / " + litera.Length.ToString();
            // index is always 0 to 139 here, because the closing branch resets it to 0 right after
            // the last character.
            textOne.Text += litera[index];
            // The last character is shown on this tick, and index is counted up to 140 before
            // CheckSpeed, so the speed covers all 140 intervals.
            if (index != litera.Length - 1)
            {
                index++;
            }
            else
            {
                index++;
                // CheckSpeed has to run before the resets below, since it reads index as the tick
                // count and indexUser as the position of the last correct character.
                CheckSpeed();
                // With the timer off, Window_KeyDown stops lighting and checking keys, so presses
                // after the last character are no longer scored.
                timer.Stop();
                buttonStart.IsEnabled = true;
                buttonStop.IsEnabled = false;
                // index and indexUser go back to their starting values, so the next
                // buttonStart_Click clears the screen and begins again from the first character.
                index = 0;
                indexUser = -1;
                // The slider is unlocked only between rounds, so the interval cannot change while
                // a round is being timed.
                dif.IsEnabled = true;
            }
        }
        /// <summary>
        /// Every key block follows one pattern. While the timer runs, it highlights the key and
        /// compares the expected character at indexUser + 1. A match appends the character, adds to
        /// the progress bar and advances indexUser. Anything else counts as one mistake, as does
        /// any key once the whole text is typed, as no character is left to compare. While the
        /// timer is stopped, keys are neither lit nor checked.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // litera holds only letters 'a' to 'z' and spaces, so digit and symbol keys can never
            // match and always count as mistakes.
            if (timer.IsEnabled == true && e.Key == Key.Oem3)
            {
                // The highlight stays until Window_KeyUp, which repaints every key at once. The
                // dark red shade marks this key's group, which has a matching resting color there.
                tilda.Fill = Brushes.DarkRed;
                literaUser = '`';
                // The comparison uses litera, not textOne, so it does not depend on how many
                // characters are revealed yet. The first test stops any read of litera[140] once
                // indexUser reaches 139, the end of the text.
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "`";
                    // Progress steps differ by key: 1 here, 2 or 2.25 on most keys, up to 3.25 for
                    // 'm' and down to 0.75 for 'l'. So progress.Value is not a count of correct
                    // characters, and its total depends on which letters the text holds.
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    // The label is refreshed at once, so the count on screen follows each press.
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.D1)
            {
                one.Fill = Brushes.DarkRed;
                literaUser = '1';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "1";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.D2)
            {
                two.Fill = Brushes.DarkRed;
                literaUser = '2';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "2";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // e.Key names the physical key, not the typed character. So Shift or Caps Lock with Q
            // is still compared as lowercase 'q', the only case litera holds.
            if (timer.IsEnabled == true && e.Key == Key.Q)
            {
                q.Fill = Brushes.DarkRed;
                literaUser = 'q';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "q";
                    progress.Value += 2.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.A)
            {
                a.Fill = Brushes.DarkRed;
                literaUser = 'a';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "a";
                    progress.Value += 2.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Z)
            {
                z.Fill = Brushes.DarkRed;
                literaUser = 'z';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "z";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.D9)
            {
                nine.Fill = Brushes.DarkRed;
                literaUser = '9';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "9";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.I)
            {
                i.Fill = Brushes.DarkRed;
                literaUser = 'i';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "i";
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.K)
            {
                k.Fill = Brushes.DarkRed;
                literaUser = 'k';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "k";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // This comma block sets literaUser to ';', the same character the Oem1 block uses.
            // Since litera never holds ';', a press of either key counts as a mistake.
            if (timer.IsEnabled == true && e.Key == Key.OemComma)
            {
                zpt.Fill = Brushes.DarkRed;
                literaUser = ';';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += ";";
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // Keys lit in GreenYellow form a second group, and Window_KeyUp returns them all to
            // the same yellow shade.
            if (timer.IsEnabled == true && e.Key == Key.D3)
            {
                three.Fill = Brushes.GreenYellow;
                literaUser = '3';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "3";
                    progress.Value += 2.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.W)
            {
                w.Fill = Brushes.GreenYellow;
                literaUser = 'w';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "w";
                    progress.Value += 3.15;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.S)
            {
                s.Fill = Brushes.GreenYellow;
                literaUser = 's';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "s";
                    progress.Value += 1.5;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.X)
            {
                x.Fill = Brushes.GreenYellow;
                literaUser = 'x';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "x";
                    progress.Value += 2.2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.D0)
            {
                zero.Fill = Brushes.GreenYellow;
                literaUser = '0';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "0";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.O)
            {
                o.Fill = Brushes.GreenYellow;
                literaUser = 'o';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "o";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.L)
            {
                l.Fill = Brushes.GreenYellow;
                literaUser = 'l';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "l";
                    progress.Value += 0.75;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.OemPeriod)
            {
                dot.Fill = Brushes.GreenYellow;
                literaUser = '.';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += ".";
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // DarkGreen group, which Window_KeyUp restores to the green shade.
            if (timer.IsEnabled == true && e.Key == Key.D4)
            {
                four.Fill = Brushes.DarkGreen;
                literaUser = '4';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "4";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.E)
            {
                ee.Fill = Brushes.DarkGreen;
                literaUser = 'e';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "e";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.D)
            {
                d.Fill = Brushes.DarkGreen;
                literaUser = 'd';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "d";
                    progress.Value += 2.5;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.C)
            {
                c.Fill = Brushes.DarkGreen;
                literaUser = 'c';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "c";
                    progress.Value += 1.9;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.OemMinus)
            {
                def.Fill = Brushes.DarkGreen;
                literaUser = '-';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "-";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.OemPlus)
            {
                equal.Fill = Brushes.DarkGreen;
                literaUser = '+';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "+";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.P)
            {
                p.Fill = Brushes.DarkGreen;
                literaUser = 'p';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "p";
                    progress.Value += 2.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Oem4)
            {
                brackopen.Fill = Brushes.DarkGreen;
                literaUser = '[';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "[";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Oem6)
            {
                brackclose.Fill = Brushes.DarkGreen;
                literaUser = ']';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "]";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Oem5)
            {
                backslash.Fill = Brushes.DarkGreen;
                literaUser = '\\';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "\\";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Oem1)
            {
                dotzpt.Fill = Brushes.DarkGreen;
                literaUser = ';';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += ";";
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Oem7)
            {
                apostr.Fill = Brushes.DarkGreen;
                literaUser = '\'';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "'";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Oem2)
            {
                slash.Fill = Brushes.DarkGreen;
                literaUser = '/';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "/";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // DarkBlue group, which Window_KeyUp restores to the light blue shade.
            if (timer.IsEnabled == true && e.Key == Key.D5)
            {
                five.Fill = Brushes.DarkBlue;
                literaUser = '5';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "5";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.D6)
            {
                six.Fill = Brushes.DarkBlue;
                literaUser = '6';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "6";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.R)
            {
                r.Fill = Brushes.DarkBlue;
                literaUser = 'r';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "r";
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.T)
            {
                t.Fill = Brushes.DarkBlue;
                literaUser = 't';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "t";
                    progress.Value += 1.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.F)
            {
                f.Fill = Brushes.DarkBlue;
                literaUser = 'f';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "f";
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.G)
            {
                g.Fill = Brushes.DarkBlue;
                literaUser = 'g';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "g";
                    progress.Value += 2.5;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.V)
            {
                v.Fill = Brushes.DarkBlue;
                literaUser = 'v';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "v";
                    progress.Value += 2.5;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.B)
            {
                b.Fill = Brushes.DarkBlue;
                literaUser = 'b';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "b";
                    progress.Value += 2.5;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // Purple group, which Window_KeyUp restores to the violet shade.
            if (timer.IsEnabled == true && e.Key == Key.D7)
            {
                seven.Fill = Brushes.Purple;
                literaUser = '7';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "7";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.D8)
            {
                eight.Fill = Brushes.Purple;
                literaUser = '8';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "8";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.Y)
            {
                y.Fill = Brushes.Purple;
                literaUser = 'y';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "y";
                    progress.Value += 2.5;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.U)
            {
                u.Fill = Brushes.Purple;
                literaUser = 'u';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "u";
                    progress.Value += 2.5;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.H)
            {
                h.Fill = Brushes.Purple;
                literaUser = 'h';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "h";
                    progress.Value += 2.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.J)
            {
                j.Fill = Brushes.Purple;
                literaUser = 'j';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "j";
                    progress.Value += 1;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.N)
            {
                n.Fill = Brushes.Purple;
                literaUser = 'n';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "n";
                    progress.Value += 2.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            if (timer.IsEnabled == true && e.Key == Key.M)
            {
                m.Fill = Brushes.Purple;
                literaUser = 'm';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "m";
                    progress.Value += 3.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // Space is the only non-letter key that can match, since the constructor puts spaces
            // into litera. A space typed where a letter is expected counts as a mistake and does
            // not skip ahead.
            if (timer.IsEnabled == true && e.Key == Key.Space)
            {
                space.Fill = Brushes.DarkOrange;
                literaUser = ' ';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += " ";
                    progress.Value += 1.25;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // Backspace runs the same compare as a character key. It never removes text from
            // textTwo or moves indexUser back, and with no backslash in litera each press adds a
            // mistake.
            if (timer.IsEnabled == true && e.Key == Key.Back)
            {
                backspace.Fill = Brushes.DarkGray;
                literaUser = '\\';
                if (indexUser + 1 < litera.Length && litera[indexUser + 1] == literaUser)
                {
                    textTwo.Text += "\\";
                    progress.Value += 2;
                    indexUser++;
                }
                else
                {
                    mistake++; mistakes.Content = mistake;
                }
            }
            // The keys from here to the end are only lit. They are not compared and never add a
            // mistake, so Shift, Ctrl or Enter can be pressed freely. Keys not named anywhere in
            // this method are neither lit nor counted.
            if (timer.IsEnabled == true && e.Key == Key.Return) enter.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.Tab) tab.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.Capital) caps.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.LeftShift) lshift.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.RightShift) rshift.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.LeftCtrl) lctrl.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.RightCtrl) rctrl.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.LeftAlt) lalt.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.RightAlt) ralt.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.LWin) lwin.Fill = Brushes.DarkGray;
            if (timer.IsEnabled == true && e.Key == Key.RWin) rwin.Fill = Brushes.DarkGray;
        }
        /// <summary>
        /// Repaints every key to its resting color on any key release, whatever key it was and
        /// whether or not the timer runs. So releasing one key also clears the highlight of a key
        /// that is still held. The colors follow the same groups as the highlights in
        /// Window_KeyDown, and each call creates fresh brushes.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Resting shade for the group that Window_KeyDown lights DarkRed.
            tilda.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            one.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            two.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            q.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            a.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            z.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            nine.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            i.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            k.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));
            zpt.Fill = new SolidColorBrush(Color.FromRgb(249, 109, 128));

            // Resting shade for the GreenYellow group.
            three.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));
            w.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));
            s.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));
            x.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));
            zero.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));
            o.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));
            l.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));
            dot.Fill = new SolidColorBrush(Color.FromRgb(249, 243, 109));

            // Resting shade for the DarkGreen group.
            four.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            ee.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            d.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            c.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            def.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            equal.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            p.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            brackopen.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            brackclose.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            backslash.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            dotzpt.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            apostr.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));
            slash.Fill = new SolidColorBrush(Color.FromRgb(83, 241, 119));

            // Resting shade for the DarkBlue group.
            five.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));
            six.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));
            r.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));
            t.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));
            f.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));
            g.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));
            v.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));
            b.Fill = new SolidColorBrush(Color.FromRgb(129, 211, 249));

            // Resting shade for the Purple group.
            seven.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));
            eight.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));
            y.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));
            u.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));
            h.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));
            j.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));
            n.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));
            m.Fill = new SolidColorBrush(Color.FromRgb(216, 126, 249));

            // Space has its own shade, distinct from its DarkOrange highlight.
            space.Fill = new SolidColorBrush(Color.FromRgb(241, 176, 80));
            // Backspace and the keys that are only lit share one grey, the resting state of their
            // DarkGray highlight.
            backspace.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            enter.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            tab.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            caps.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            lshift.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            rshift.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            lctrl.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            rctrl.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            lalt.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            ralt.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            lwin.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
            rwin.Fill = new SolidColorBrush(Color.FromRgb(190, 190, 191));
        }
        /// <summary>
        /// Starts or restarts a round. The screen is cleared when index is 0, which holds before
        /// the first round and after each round, since both the last tick and buttonStop_Click
        /// reset it.
        /// </summary>
        private void buttonStart_Click(object sender, RoutedEventArgs e)
        {
            if (index == 0)
            {
                // Both text boxes, the speed, the mistake count and the progress bar start from
                // zero. litera itself is kept, so the new round types the same text.
                textOne.Text = "";
                textTwo.Text = "";
                speed.Content = "0";
                mistake = 0;
                mistakes.Content = "0";
                progress.Value = 0;
            }
            // DispatcherTimer raises its first Tick only after one full interval, so at level 5
            // the first character appears 3 seconds after the click.
            timer.Start();
            // Locking the slider keeps the interval fixed for the round, so CheckSpeed's
            // multiplier for the current level matches the time that actually passed.
            dif.IsEnabled = false;
            buttonStart.IsEnabled = false;
            buttonStop.IsEnabled = true;
        }
        /// <summary>
        /// Ends the round early with the same steps as the closing tick: score, stop, then reset.
        /// </summary>
        private void buttonStop_Click(object sender, RoutedEventArgs e)
        {
            // This must come before the reset: with index already 0, elapsedSeconds would be 0 and
            // no speed would be shown. Only whole ticks count. At level 5, stopping after 10 ticks
            // gives 30 s even if more time has passed since the last tick.
            CheckSpeed();
            timer.Stop();
            buttonStart.IsEnabled = true;
            buttonStop.IsEnabled = false;
            // The round cannot be resumed: the next Start clears the screen and reveals from
            // litera[0] again.
            index = 0;
            indexUser = -1;
            dif.IsEnabled = true;
        }

        /// <summary>
        /// Shows the slider level and sets the tick interval for it.
        /// </summary>
        private void dif_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the level rounded to a whole number, so 6.4 shows as 6.
            difVol.Content = Math.Round(dif.Value, 0);
            // The cases match only exact whole values, so any fractional value leaves the interval
            // as it was. The interval is 5500 − 500 × level milliseconds: level 1 gives 5000 ms,
            // level 7 gives 2000 ms and level 10 gives 500 ms.
            switch (dif.Value)
            {
                case 1:
                    timer.Interval = new TimeSpan(0, 0, 0, 0,5000);
                    break;
                case 2:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 4500);
                    break;
                case 3:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 4000);
                    break;
                case 4:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 3500);
                    break;
                case 5:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 3000);
                    break;
                case 6:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 2500);
                    break;
                case 7:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 2000);
                    break;
                case 8:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 1500);
                    break;
                case 9:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
                    break;
                case 10:
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 500);
                    break;
            }
        }
        /// <summary>
        /// Writes the typing speed to the speed label from two shared fields: index, the ticks of
        /// this round, and indexUser, the last correct position. Both callers run it before
        /// resetting them. For a full round at level 10, index 140 gives 140 × 0.5 = 70 s, and with
        /// all 140 characters typed the speed is 140 / (70 / 60) = 120.
        /// </summary>
        void CheckSpeed()
        {
            // Stays 0 when the rounded level has no case below.
            double elapsedSeconds = 0;
            // The multipliers below must stay in step with the intervals in dif_ValueChanged, in
            // seconds. Level 5 is 3 s per tick, so index 20 means 60 s. Any other slider value
            // leaves elapsedSeconds at 0 and no speed is shown.
            switch (Math.Round(dif.Value, 0))
            {
                case 1:
                    // Level 1 is 5 s per tick, so index 12 means 60 s.
                    elapsedSeconds = index * 5;
                    break;

                case 2:
                    elapsedSeconds = index * 4.5;
                    break;

                case 3:
                    elapsedSeconds = index * 4;
                    break;

                case 4:
                    elapsedSeconds = index * 3.5;
                    break;

                case 5:
                    elapsedSeconds = index * 3;

                    break;

                case 6:
                    elapsedSeconds = index * 2.5;

                    break;

                case 7:
                    elapsedSeconds = index * 2;

                    break;

                case 8:
                    elapsedSeconds = index * 1.5;

                    break;

                case 9:
                    elapsedSeconds = index;

                    break;

                case 10:
                    // Level 10 is 0.5 s per tick, so index 120 means 60 s.
                    elapsedSeconds = index * 0.5;

                    break;
            }
            // Speed is correct characters per minute: (indexUser + 1) / (elapsed seconds / 60).
            // Example: indexUser 29 (30 correct) after 60 s gives round(30 / 1) = 30. With no
            // correct keys the result is 0. Nothing is written when elapsedSeconds is 0,
            // which leaves the previous label value in place.
            if(elapsedSeconds>0)  speed.Content = Math.Round((indexUser + 1) / (elapsedSeconds / 60),0);
        }
    }
}
