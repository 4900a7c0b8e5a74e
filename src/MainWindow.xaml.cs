/*
 * Runs the main window's login, registration, word quiz, Simon memory game and leaderboard,
 * switching between them by setting the selected index of two tab controls (MainControl and
 * InternalGameControl). Login stores the user name in a field that the quiz later uses to read and
 * write that player's score through Score. The quiz keeps the current expected answer in
 * QuizAnswer between RefreshQuestion and GuessButton. The Simon game needs StartSimon to fill
 * SimonOrder before SimonClick checks clicks against it, and keeps its counter and high score only
 * in memory.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Media;

using GUI_lesson.Properties;

using System.ComponentModel.Design;

namespace GUI_lesson
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        //quiz stuff goes here
        string QuizAnswer;
        string Username; 

        /// <summary>
        /// Both players are shared by the quiz and the Simon game, so the same two sounds mark
        /// right and wrong in each.
        /// </summary>
        System.Media.SoundPlayer IncorrectSound = new System.Media.SoundPlayer(Properties.Resources.incorrect_buzzer);
        System.Media.SoundPlayer CorrectSound = new System.Media.SoundPlayer(Properties.Resources.correct_ding);

        System.Windows.Media.SolidColorBrush Green = new SolidColorBrush(Color.FromRgb(0,255,0));
        System.Windows.Media.SolidColorBrush Red = new SolidColorBrush(Color.FromRgb(255, 0,0));

        // simon stuff
        // colour thing, 0-28 indexes
        int SimonClickCounter = 0;
        int GuessNumber = 0;

        /// <summary>
        /// Holds 29 colour indexes from 0 to 3; all are 0 until StartSimon fills them.
        /// </summary>
        int[] SimonOrder = new int[29];

        /// <summary>
        /// Lives only as long as the window and is never written to data.xml.
        /// </summary>
        int SimonHighscore = 0;

        private void LoginClick(object sender, RoutedEventArgs e)
        {
            // The field is set before the check, so it holds the typed name even when login fails.
            Username = UsernameEntry.Text;
            string Password = PasswordEntry.Password;

            if (Auth.Login(Username, Password) == true)
            {
                LoginMessage.Content = "Login Successful";
                // Called before the tab switch so the question and the "Logged in as" score line
                // are already filled when the game tab appears.
                RefreshQuestion();
                MainControl.SelectedIndex = 1;
            }
            else
            {
                LoginMessage.Content = "Login Failed. Please try again";
            }
        }

        private void RegisterClick(object sender, RoutedEventArgs e)
        {
            // This local hides the Username field, so registering does not change who is logged
            // in.
            string Username = CreateUsernameEntry.Text;
            string Password = CreatePasswordEntry.Password;
            string PasswordConf = PasswordConfirm.Password;

            // The match is checked first, so a mismatch never reaches Auth.Register and data.xml
            // is not touched.
            if (Password != PasswordConf)
            {
                RegisterMessage.Content = "Error: Passwords do not match.";
            }
            // true = username is NOT taken
            else if (Auth.Register(Username, Password) == true)
            {
                RegisterMessage.Content = "Registration Successful, you may now login";
            }
            else
            {
                RegisterMessage.Content = "Error: Username is taken.";
            }
        }

        private void ShowMenu(object sender, RoutedEventArgs e)
        {
            InternalGameControl.SelectedIndex = 0;
        }

        private void Quit(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void StartGame(object sender, RoutedEventArgs e)
        {
            InternalGameControl.SelectedIndex = 1;
        }

        private void OpenLeaderboard(object sender, RoutedEventArgs e)
        {
            InternalGameControl.SelectedIndex = 3;
            // Rebuilt from data.xml on every open, so it shows scores saved since the last visit.
            LeaderboardLabel.Content = Score.StringScoreBoard();
        }

        private void RefreshQuestion()
        {
            // Item1 is the question and Item2 the answer, as Quiz.getQuestions builds the tuple.
            Tuple<string, string> QA = Quiz.getQuestions();

            // Getting the Tuple
            QuestionText.Content = QA.Item1[0];
            AuthorText.Content = QA.Item2;
            NumLetters.Content = QA.Item1.Length;

            // setting the answer as a global string
            QuizAnswer = QA.Item1;

            // Empties out the textbox
            AnswerEntry.Text = "";

            // Score.getScore reads the file again here, so the shown score includes the point just
            // saved by GuessButton.
            PointsDisplay.Content = "Logged in as: " + Username + "\nScore: " + Score.getScore(Username);
        }

        // Buttons!
        private void GuessButton(object sender, RoutedEventArgs e)
        {
            // The comparison ignores case; before any question is loaded QuizAnswer is null, the
            // right side is null, and every guess counts as incorrect.
            if (AnswerEntry.Text.ToLower() == QuizAnswer?.ToLower())
            {
                // Reads the stored score and writes it back one higher, so each correct guess is
                // one read and one full rewrite of data.xml.
                Score.setScore(Username, Score.getScore(Username) + 1);
                // Refresh the Q and A
                RefreshQuestion();
                // Set after RefreshQuestion, which clears the entry box but leaves this label
                // alone, so the result stays visible over the new question.
                CorrectDisplay.Background = Green;
                CorrectDisplay.Content = "Correct";
                CorrectSound.Play();
            }
            else
            {
                CorrectDisplay.Background = Red;
                CorrectDisplay.Content = "Incorrect";
                IncorrectSound.Play();
            }
        }

        private void StartSimon(object sender, RoutedEventArgs e)
        {
            InternalGameControl.SelectedIndex = 2;

            // Creating the things
            var RandomNums = new Random();

            for (int i = 0; i < SimonOrder.Count(); i++)
            {
                SimonOrder[i] = RandomNums.Next(0, 4);
                // We now have 29 random values matching our indexes
            }
        }

        // The main simon actions, 0: bot right, 1: top right, 2: bot left, 3: top left
        private void SimonClick(object sender, RoutedEventArgs e)
        {
            // check which button we got
            if (sender == BlueB)
            {
                GuessNumber = 0;
            }
            else if (sender == RedB)
            {
                GuessNumber = 1;
            }
            else if (sender == GreenB)
            {
                GuessNumber = 2;
            }
            else
            {
                GuessNumber = 3;
            }

            // The modulo wraps the counter back to the start of the sequence: after 29 correct
            // clicks the counter is 29 and index 0 is checked again, at 30 index 1.
            if (GuessNumber == SimonOrder[SimonClickCounter % SimonOrder.Length])
            {
                SimonClickCounter++;
                CorrectSound.Play();
            }
            else
            {
                // The high score is only updated on a miss, and only when the run just ended beats
                // it.
                if (SimonClickCounter > SimonHighscore)
                {
                    SimonHighscore = SimonClickCounter;
                    HighscoreBox.Content = "Highscore: " + SimonHighscore;
                }
                SimonClickCounter = 0;
                IncorrectSound.Play();
            }

            if (SimonClickCounter < 10)
            {
                // Pads to two digits, e.g. a count of 5 shows as "05" while 12 shows as "12".
                SimonCounterDisplay.Content = "0" + SimonClickCounter;
            }
            else
            {
                SimonCounterDisplay.Content = SimonClickCounter;
            }
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection-changed events from other controls also reach this handler, so only the
            // inner game tabs change the window title.
            if (sender == InternalGameControl)
            {
                Main_Window.Title = InternalGameControl.SelectedContentStringFormat;
            }
        }
    }
}
