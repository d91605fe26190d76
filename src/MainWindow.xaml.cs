/*
 * Runs a German chat window that answers typed or dictated questions aloud. Text reaches
 * tb_Eingabe from the keyboard or from the dictation engine, which appends each recognized phrase.
 * Enter or the button then calls Antworten. Antworten matches the whole text against fixed
 * phrases, then against prefix commands in the default branch, and last falls back to a web
 * search. Each reply is spoken by a new synthesizer that disposes itself when done. Two dispatcher
 * timers share fields with Antworten: it sets their counts and enables them, and their tick
 * handlers count down aloud and switch themselves off at zero.
 */
using System;
using System.Speech.Synthesis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Linq;
using MaxLibrary;
using System.Speech.Recognition;
using System.Speech.Recognition.SrgsGrammar;
using System.Windows.Threading;
using System.Diagnostics;
using System.Media;

namespace ComputerChat
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Remaining count of the seconds timer; Antworten sets it and Timer_Sekunden_Tick lowers
        /// it by one per tick until it reaches 0.
        /// </summary>
        int zeit_timer_Sekunden = 0;
        /// <summary>
        /// Seconds part of the minutes countdown, stepping down in tens from 50 to 0 within each
        /// minute; Antworten resets it to 0 when it starts a countdown.
        /// </summary>
        int zeit_timer_Minuten_Sekunden = 0;
        /// <summary>
        /// Whole minutes left in the minutes countdown; the countdown ends when both this field and
        /// the one above are 0.
        /// </summary>
        int zeit_timer_Minuten_Minuten = 0;
        /// <summary>
        /// Both timers are created here but only Antworten enables them, so nothing counts down
        /// before a timer request.
        /// </summary>
        DispatcherTimer Timer_Sekunden = new DispatcherTimer();
        DispatcherTimer Timer_Minuten = new DispatcherTimer();
        /// <summary>
        /// Stays null when the setup in the constructor throws; only the constructor uses it.
        /// </summary>
        SpeechRecognitionEngine Spracherkennung;



        public MainWindow()
        {
            InitializeComponent();

            //Sekunden Timer:
            Timer_Sekunden.Interval = TimeSpan.FromSeconds(1);
            // Handlers are attached once here; Antworten only changes Interval and IsEnabled, so a
            // second timer request does not add a second handler.
            Timer_Sekunden.Tick += Timer_Sekunden_Tick;
            Timer_Sekunden.IsEnabled = false;

            //Minuten Timer:
            Timer_Minuten.Interval = TimeSpan.FromSeconds(10);
            Timer_Minuten.Tick += Timer_Minuten_Tick;
            Timer_Minuten.IsEnabled = false;

            //Spracherkennung:
            try
            {
                Spracherkennung = new SpeechRecognitionEngine();
                // A dictation grammar accepts free speech rather than a fixed phrase list, so any
                // recognized words land in the text box.
                Spracherkennung.LoadGrammar(new DictationGrammar());
                Spracherkennung.SpeechRecognized += Spracheingabe;
                Spracherkennung.SetInputToDefaultAudioDevice();
                // RecognizeMode.Multiple keeps recognizing after each phrase until the engine is
                // stopped, so dictation goes on for the life of the window.
                Spracherkennung.RecognizeAsync(RecognizeMode.Multiple);
            }
            catch
            {
                // Without a recognizer or microphone the window still answers typed questions.
            }

        }

        /// <summary>
        /// Speaks the count after lowering it. A count of 3 is spoken as 2, 1 and 0 over three
        /// seconds, and the timer stops on the tick that reaches 0.
        /// </summary>
        private void Timer_Sekunden_Tick(object sender, EventArgs e)

        {

            zeit_timer_Sekunden--;

            // Each tick builds its own synthesizer and disposes it from SpeakCompleted; SpeakAsync
            // returns at once, so the UI thread is not held while it speaks.
            SpeechSynthesizer Stimme = new SpeechSynthesizer();
            Stimme.SpeakCompleted += (s, a) => Stimme.Dispose();
            Stimme.SpeakAsync(Convert.ToString(zeit_timer_Sekunden));

            // Only exactly 0 stops the timer; Antworten enables it only for counts above 0, so the
            // count always reaches 0 from above.
            if (zeit_timer_Sekunden == 0)
            {
                Timer_Sekunden.IsEnabled = false;
            }

        }
        /// <summary>
        /// Counts the minutes countdown down in 10-second steps. From 2 minutes and 0 seconds, the
        /// first tick goes to -10, which wraps to 50 and lowers the minutes to 1, so it speaks 1
        /// minute 50 seconds. A 1-minute countdown ends after six ticks at 0 and 0.
        /// </summary>
        private void Timer_Minuten_Tick(object sender, EventArgs e)
        {
            zeit_timer_Minuten_Sekunden -= 10;
            if (zeit_timer_Minuten_Sekunden < 0)
            {
                zeit_timer_Minuten_Sekunden = 50;
                zeit_timer_Minuten_Minuten--;

            }
            SpeechSynthesizer Stimme = new SpeechSynthesizer();
            Stimme.SpeakCompleted += (s, a) => Stimme.Dispose();
            Stimme.SpeakAsync(Convert.ToString(zeit_timer_Minuten_Minuten) + " Minuten und " + Convert.ToString(zeit_timer_Minuten_Sekunden) + " Sekunden.");

            // Both parts must be 0, so the tick that wraps 0 seconds to 50 never stops the timer.
            if (zeit_timer_Minuten_Minuten == 0 && zeit_timer_Minuten_Sekunden == 0)
            {
                Timer_Minuten.IsEnabled = false;
            }

        }

        /// <summary>
        /// Appends each recognized phrase to the current text with no separator and does not
        /// answer. The user still presses Enter or the button, and the whole text must then match a
        /// phrase exactly.
        /// </summary>
        private void Spracheingabe(object sender, SpeechRecognizedEventArgs e)
        {
            tb_Eingabe.Text += e.Result.Text;
        }

        /// <summary>
        /// Greets the user by the account name of the running process, spoken without blocking the
        /// window.
        /// </summary>
        private void Window_Load(object sender, EventArgs e)

        {

            SpeechSynthesizer Stimme = new SpeechSynthesizer();
            Stimme.SpeakCompleted += (s, a) => Stimme.Dispose();
            Stimme.SpeakAsync("Hallo " + Environment.UserName + " ,Schön dich zu sehen.");


        }


        /// <summary>
        /// Reads tb_Eingabe, builds the reply in Antwort, clears the box and speaks the reply.
        /// Matching is on the whole text, exact and case-sensitive, so "hallo" or a trailing space
        /// falls through to the default branch. Branches that only start a program or close the
        /// window leave Antwort empty.
        /// </summary>
        public void Antworten()
        {

            // Starts empty, so a branch that sets no reply still hands a string to SpeakAsync.
            string Antwort = "";

            switch (tb_Eingabe.Text)
            {
                case "Hallo":
                case "Hallo.":
                case "Hallo!":
                    {
                        Antwort = "Hallo!";
                        break;
                    }
                case "Wie geht es dir?":
                case "Wie geht´s?":
                    {
                        Antwort = "Mir geht es gut!";
                        break;
                    }
                case "Was ist deine Lieblingsfarbe?":
                    {
                        Antwort = "Meine Lieblingsfarbe ist blau.";
                        break;
                    }
                case "Hast du etwas neues programmiert?":
                case "Hast du was programmiert?":
                case "Hast du was neues programmiert?":
                    {
                        Antwort = "Nein. Ich kann nicht programmieren.";
                        break;
                    }
                case "Wie heiße ich?":
                    {
                        // Environment.UserName is the same account name that the greeting uses.
                        Antwort = "Du heißt " + Environment.UserName + ".";
                        break;
                    }
                case "Kannst du einen Witz?":
                case "Kennst du einen Witz?":
                    {
                        // Both joke branches pass 0 to Texte.Witz, so they build their reply from
                        // the same call.
                        Antwort = "Ja ich kann. " + Texte.Witz(0);
                        break;
                    }
                case "Erzähle mir einen Witz":
                case "Erzähle mir einen Witz.":
                case "Erzähle mir einen Witz!":
                case "Erzähl mir einen Witz":
                case "Erzähl mir einen Witz.":
                case "Erzähl mir einen Witz!":
                    {
                        Antwort = Texte.Witz(0);
                        break;
                    }
                case "Was bist du?":
                    {
                        Antwort = "Ich bin ein Computer.";
                        break;
                    }
                case "Du bist dumm":
                case "Du bist dumm.":
                case "Du bist dumm!":
                    {
                        // Closing the main window ends the chat; Antwort stays empty, so the
                        // speech after the switch has nothing to say.
                        Close();
                        break;
                    }
                case "Du blöder Computer":
                case "Du blöder Computer.":
                case "Du blöder Computer!":
                    {
                        Close();
                        break;
                    }
                case "Was ist am 01.01?":
                case "Was ist am 1.1?":
                case "Was ist am 1.01?":
                case "Was ist am 01.1?":
                case "Was ist am ersten Januar?":
                case "Was ist am ersten ersten?":
                    {
                        Antwort = "Am ersten Januar ist der erste Tag im Jahr, auch Neujahr genannt.";
                        break;
                    }
                case "Was ist am 20.06?":
                case "Was ist am 20.6?":
                case "Was ist am zwanzigsten Juni?":
                case "Was ist am zwanzigsten sechsten?":
                case "Was ist am 21.06?":
                case "Was ist am einundzwanzigsten Juni?":
                    {
                        Antwort = "Am einundzwanzigsten beziehungsweise zwanzigsten Juni steht die Sonne mittags am nördlichen Wendekreis im Zenit und geht am nördlichen Polarkreis nachts nicht unter. Dieser Tag ist somit in der nördlichen Erdhälfte der längste Tag des Jahres, die Sommersonnenwende.";
                        break;
                    }
                case "Was ist am 24.12?":
                case "Was ist am vierundzwanzigsten Dezember?":
                case "Was ist am vierundzwanzigsten zwölften?":
                    {
                        Antwort = "Am vierundzwanzigsten Dezember ist Weihnachten.";
                        break;
                    }
                case "Wie viel Uhr ist es?":
                case "Wie viel uhr ist es?":
                case "Wie viel uhr haben wir?":
                case "Wie viel Uhr haben wir?":
                    {
                        // ToShortTimeString formats with the current culture, for example 14:05 on
                        // a German system.
                        Antwort = "Es ist " + DateTime.Now.ToShortTimeString() + ".";
                        break;
                    }
                case "Welchen Tag haben wir?":
                case "Welches Datum haben wir?":
                    {
                        Antwort = "Es ist der " + DateTime.Now.ToShortDateString() + ".";
                        break;
                    }
                case "Welchen Wochentag haben wir?":
                    {
                        // The dddd format gives the full weekday name in the current culture, such
                        // as Montag.
                        Antwort = "Es ist " + string.Format("{0:dddd}", DateTime.Now) + ".";
                        break;
                    }
                case "Ist mein WLAN aktiviert?":
                case "Ist mein WLAN an?":
                    {

                        // Only a wireless interface that is up counts, so a cable connection alone
                        // gives the no answer.
                        if (System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211 && n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up))
                        {
                            Antwort = "Ja, du hast eine WLAN Verbindung.";
                        }
                        else
                        {
                            Antwort = "Nein, es existiert keine WLAN Verbindung.";
                        }
                        break;
                    }
                case "Ist mein Computer an?":
                    {
                        Antwort = "Ja, dein Computer ist an.";
                        break;
                    }
                case "Welchen Akkuzustand hast du?":
                case "Welchen Akkuzustand hat mein Computer?":
                case "Welchen Akkustand hast du?":
                case "Welchen Akkustand hat mein Computer?":
                    {
                        float Stunden = 0;
                        float Minuten = 0;
                        // BatteryLifeRemaining is in seconds and is -1 when the remaining time is
                        // unknown, as on mains power; then the reply says the time is unknown.
                        float Sekunden = System.Windows.Forms.SystemInformation.PowerStatus.BatteryLifeRemaining;

                        // Splits the seconds into minutes and hours by repeated subtraction. For
                        // 3725 seconds, 62 passes leave 5 seconds, and the while loop turns 62
                        // minutes into 1 hour and 2 minutes. A value of -1 skips both loops and
                        // stays negative for the check below.
                        for (; Sekunden >= 60; Sekunden -= 60)
                        {
                            Minuten += 1;
                        }
                        while (Minuten >= 60)
                        {
                            Stunden += 1;
                            Minuten -= 60;
                        }

                        // BatteryLifePercent is a fraction from 0 to 1, so multiplying by 100
                        // gives the percent; 0.5 is spoken as 50 Prozent.
                        Antwort = "Mein Akkustand beträgt " + System.Windows.Forms.SystemInformation.PowerStatus.BatteryLifePercent * 100 + " Prozent. " + (Sekunden < 0 ? "Wie lange das noch reicht, weiß ich nicht." : "Das reicht noch für " + Stunden + " Stunden, " + Minuten + " Minuten und " + Sekunden + " Sekunden.");

                        break;
                    }
                case "Ist mein Computer an das Stromnetz angeschlossen?":
                case "Bist du an das Stromnetz angeschlossen?":
                case "Ist mein Computer an den Strom angeschlossen?":
                case "Bist du an den Strom angeschlossen?":
                    {
                        // PowerLineStatus is read once here, so the answer reflects the state at
                        // the moment the question is asked.
                        System.Windows.Forms.PowerLineStatus Stromzustand = System.Windows.Forms.SystemInformation.PowerStatus.PowerLineStatus;
                        // Only PowerLineStatus.Online counts as yes; Offline and Unknown both give
                        // the no answer.
                        if (Stromzustand == System.Windows.Forms.PowerLineStatus.Online)
                        {
                            Antwort = "Ja, ich bekomme Strom.";
                        }
                        else
                        {
                            Antwort = "Nein, ich bekomme keinen Strom.";
                        }

                        break;
                    }
                case "Aktiviere den Bildschirmschoner":
                case "Aktiviere den Bildschirmschoner.":
                case "Aktiviere den Bildschirmschoner!":
                case "Mache den Bildschirm schwarz":
                case "Mache den Bildschirm schwarz.":
                case "Mache den Bildschirm schwarz!":
                case "Bildschirmschoner aktivieren":
                case "Bildschirmschoner aktivieren.":
                case "Bildschirmschoner aktivieren!":
                    {
                        // Show opens the screen saver window without blocking, so the reply is
                        // spoken while it is open; a key press in that window closes it.
                        Bildschirmschoner Screensaver = new Bildschirmschoner();


                        Screensaver.Show();

                        Antwort = "Bildschirmschoner wurde Aktiviert. Mit dem drücken einer Taste kannst du ihn beenden.";

                        break;
                    }
                case "Kannst du den Bildschirmschoner aktivieren?":
                    {
                        Bildschirmschoner Screensaver = new Bildschirmschoner();


                        Screensaver.Show();

                        Antwort = "Ja ich kann. Bildschirmschoner wurde Aktiviert. Mit dem drücken einer Taste kannst du ihn beenden.";

                        break;
                    }

                case "Fahre den Computer herunter":
                case "Fahre den Computer herunter.":
                case "Fahre den Computer herunter!":
                case "Schalte den Computer aus":
                case "Schalte den Computer aus.":
                case "Schalte den Computer aus!":
                    {
                        // The shutdown command with /s shuts the system down, and /t 0 removes the
                        // waiting time. No reply is set, so nothing is spoken.
                        Process.Start("shutdown", "/s /t 0");

                        break;
                    }
                case "Kannst du den Computer herunterfahren?":
                    {
                        Antwort = "Ja ich kann. Schreibe dazu: Fahre den Computer herunter.";

                        break;
                    }
                case "Starte den Computer neu":
                case "Starte den Computer neu.":
                case "Starte den Computer neu!":
                    {
                        // /r restarts instead of shutting down, again with no delay and no spoken
                        // reply.
                        Process.Start("shutdown", "/r /t 0");

                        break;
                    }
                case "Öffne Google Maps":
                case "Öffne Google Maps.":
                case "Öffne Google Maps!":
                case "Öffne eine Karte":
                case "Öffne eine Karte.":
                case "Öffne eine Karte!":
                    {

                        // Opens the map page in Internet Explorer at its fixed install path; the
                        // reply is set only after Process.Start returns.
                        Process.Start(@"C:\Program Files\Internet Explorer\IExplore.exe", "https://www.google.de/maps/search/maps/@48.6618471,9.0036649,8z/data=!3m1!4b1");
                        Antwort = "Google Maps wird geöffnet.";


                        break;
                    }

                case "Kannst du den Taschenrechner öffnen?":
                    {

                        // Process.Start throws when calc.exe cannot be found, and the catch turns
                        // any such failure into the not-found reply; the question form and the
                        // command form differ only in wording.
                        try
                        {
                            Process.Start("calc.exe");
                            Antwort = "Ja ich kann. Taschenrechner wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Nein, ich konnte den Taschenrechner leider nicht finden.";
                        }
                        break;
                    }
                case "Öffne den Taschenrechner":
                case "Öffne den Taschenrechner.":
                case "Öffne den Taschenrechner!":
                case "Öffne den Rechner":
                case "Öffne den Rechner.":
                case "Öffne den Rechner!":
                    {


                        try
                        {
                            Process.Start("calc.exe");
                            Antwort = "Taschenrechner wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Ich konnte den Taschenrechner nicht finden.";
                        }

                        break;
                    }
                case "Kannst du Blender öffnen?":
                    {


                        try
                        {
                            // Starts a program at a fixed path under Program Files; if it is not
                            // installed there, the start throws and the catch gives the not-found
                            // reply.
                            Process.Start(@"C:\Program Files\Blender Foundation\Blender\blender.exe");
                            Antwort = "Ja ich kann. Blender wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Nein, ich konnte Blender leider nicht finden.";
                        }
                        break;
                    }
                case "Öffne Blender":
                case "Öffne Blender.":
                case "Öffne Blender!":
                    {


                        try
                        {
                            Process.Start(@"C:\Program Files\Blender Foundation\Blender\blender.exe");
                            Antwort = "Blender wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Ich konnte Blender nicht finden.";
                        }

                        break;
                    }
                case "Kannst du den Editor öffnen?":
                    {


                        try
                        {
                            // Notepad is started by its full path under the Windows folder; the
                            // editor branches and the notepad branches below start the same file
                            // and differ only in wording.
                            Process.Start(@"C:\WINDOWS\system32\notepad.exe");
                            Antwort = "Ja ich kann. Editor wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Nein, ich konnte den Editor leider nicht finden.";
                        }
                        break;
                    }
                case "Öffne den Editor":
                case "Öffne den Editor.":
                case "Öffne den Editor!":
                    {


                        try
                        {
                            Process.Start(@"C:\WINDOWS\system32\notepad.exe");
                            Antwort = "Editor wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Ich konnte den Editor nicht finden.";
                        }

                        break;
                    }
                case "Kannst du den Explorer öffnen?":
                case "Kannst du den Windows Explorer öffnen?":
                    {


                        try
                        {
                            // Starting explorer.exe with no argument opens a new Explorer window.
                            Process.Start("explorer.exe");
                            Antwort = "Ja ich kann. Windows Explorer wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Nein, ich konnte den Windows Explorer leider nicht finden.";
                        }
                        break;
                    }
                case "Öffne den Explorer":
                case "Öffne den Windows Explorer":
                case "Öffne den Explorer.":
                case "Öffne den Windows Explorer.":
                case "Öffne den Explorer!":
                case "Öffne den Windows Explorer!":
                    {


                        try
                        {
                            Process.Start("explorer.exe");
                            Antwort = "Windows Explorer wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Ich konnte den Windows Explorer nicht finden.";
                        }

                        break;
                    }

                case "Kannst du das Notepad öffnen?":
                    {

                        try
                        {
                            Process.Start(@"C:\WINDOWS\system32\notepad.exe");
                            Antwort = "Ja ich kann. Notepad wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Nein, ich konnte das Notepad leider nicht finden.";
                        }
                        break;

                    }
                case "Öffne das Notepad":
                case "Öffne das Notepad.":
                case "Öffne das Notepad!":
                    {


                        try
                        {
                            Process.Start(@"C:\WINDOWS\system32\notepad.exe");
                            Antwort = "Notepad wird geöffnet.";
                        }
                        catch
                        {
                            Antwort = "Ich konnte das Notepad nicht finden.";
                        }

                        break;
                    }

                // Only a completely empty box lands here; text made only of spaces goes to the
                // default branch and ends in a web search.
                case "":
                    {
                        Antwort = "Du hast nichts geschrieben!";

                        break;
                    }
                default:
                    {

                        // Prefix commands are tested in order, and only the first match runs. Each
                        // one takes its argument as the text between the fixed prefix and the
                        // fixed suffix, where there is one, by copying characters one at a time.
                        if (tb_Eingabe.Text.StartsWith("Suche in Wikipedia nach "))
                        {
                            String Wiki = "";

                            // 24 is the length of "Suche in Wikipedia nach ", so the rest is the
                            // article title. EscapeDataString turns a space into %20 and umlauts
                            // into UTF-8 escapes. Antwort stays empty, so nothing is spoken.
                            for (int i = 24; i < tb_Eingabe.Text.Length; i++)
                            {
                                Wiki += tb_Eingabe.Text[i].ToString();
                            }

                            Wiki = "https://de.wikipedia.org/wiki/" + Uri.EscapeDataString(Wiki);

                            Process.Start(@"C:\Program Files\Internet Explorer\IExplore.exe", Wiki);

                        }
                        else if (tb_Eingabe.Text.StartsWith("Sage "))
                        {
                            String Sage = "";
                            // 5 skips "Sage ", so "Sage guten Morgen" speaks "guten Morgen".
                            for (int i = 5; i < tb_Eingabe.Text.Length; i++)
                            {
                                Sage += tb_Eingabe.Text[i].ToString();
                            }
                            Antwort = Sage;
                        }

                        else if (tb_Eingabe.Text.StartsWith("Spiele das Video "))
                        {
                            // Without the " ab." suffix this branch does nothing, and Antwort
                            // stays empty.
                            if (tb_Eingabe.Text.EndsWith(" ab."))
                            {
                                string adresse = "";

                                // 17 is the length of "Spiele das Video ", and Length - 4 drops "
                                // ab.", so "Spiele das Video x ab." gives x.
                                for (int i = 17; i < tb_Eingabe.Text.Length - 4; i++)
                                {
                                    adresse += tb_Eingabe.Text[i].ToString();
                                }
                                Videowiedergabe Video = new Videowiedergabe();

                                // URI must be set before Show, because the video window reads it
                                // in its load handler.
                                Video.URI = adresse;
                                Video.Show();
                                Antwort = "Video wird geöffnet.";
                            }

                        }

                        else if (tb_Eingabe.Text.StartsWith("Setze einen Timer auf "))
                        {
                            // The seconds suffix and the minutes suffix are checked by two
                            // separate ifs; text can end with only one of them, and text with
                            // neither leaves Antwort empty.
                            if (tb_Eingabe.Text.EndsWith(" Sekunden."))
                            {
                                string Zeit = "";

                                // 22 skips "Setze einen Timer auf ". Length - 9 drops 9 of the 10
                                // characters of " Sekunden.", so Zeit keeps a trailing space,
                                // which int.TryParse accepts. If Zeit is no whole number, the
                                // reply says so and a running timer keeps its count.
                                for (int i = 22; i < tb_Eingabe.Text.Length - 9; i++)
                                {
                                    Zeit += tb_Eingabe.Text[i].ToString();
                                }
                                int Zahl;
                                if (!int.TryParse(Zeit, out Zahl))
                                {
                                    Antwort = "Ich habe die Zeit leider nicht verstanden.";
                                    // This break leaves the whole switch, so the box is still
                                    // cleared and the error reply is spoken.
                                    break;
                                }
                                // A new request overwrites the count of a timer that is already
                                // running; a count of zero or less stops it.
                                zeit_timer_Sekunden = Zahl;

                                // The interval is set again for each request, and IsEnabled
                                // follows the new count.
                                Timer_Sekunden.Interval = TimeSpan.FromSeconds(1);
                                Timer_Sekunden.IsEnabled = zeit_timer_Sekunden > 0;

                                // The spoken reply is the count itself, for example "10" for ten
                                // seconds.
                                Antwort = Convert.ToString(zeit_timer_Sekunden);



                            }
                            if (tb_Eingabe.Text.EndsWith(" Minuten."))
                            {
                                string Zeit = "";

                                // Length - 9 drops exactly " Minuten.", so "Setze einen Timer auf
                                // 5 Minuten." gives 5. Text that is no whole number gets the
                                // same reply as in the seconds branch above.
                                for (int i = 22; i < tb_Eingabe.Text.Length - 9; i++)
                                {
                                    Zeit += tb_Eingabe.Text[i].ToString();
                                }
                                int Zahl;
                                if (!int.TryParse(Zeit, out Zahl))
                                {
                                    Antwort = "Ich habe die Zeit leider nicht verstanden.";
                                    break;
                                }
                                // The countdown starts at whole minutes with 0 seconds, so the
                                // first tick wraps to 50 seconds of the minute before. No reply is
                                // set in this branch, so nothing is spoken when it starts.
                                zeit_timer_Minuten_Minuten = Zahl;
                                zeit_timer_Minuten_Sekunden = 0;

                                // Zero minutes or less starts no countdown.
                                Timer_Minuten.Interval = TimeSpan.FromSeconds(10);
                                Timer_Minuten.IsEnabled = zeit_timer_Minuten_Minuten > 0;


                            }

                        }

                        else if (tb_Eingabe.Text.StartsWith("Lies mir die Textdatei ") && tb_Eingabe.Text.EndsWith(" vor."))
                        {

                            string datei = "";

                            // 23 is the length of "Lies mir die Textdatei ", and Length - 5 drops
                            // " vor.", which leaves the file path; a relative path is resolved
                            // against the current directory of the process.
                            for (int i = 23; i < tb_Eingabe.Text.Length - 5; i++)
                            {
                                datei += tb_Eingabe.Text[i].ToString();
                            }

                            try
                            {
                                using (StreamReader sr = new StreamReader(datei))
                                {
                                    string input = "";

                                    // Lines are joined with no separator, so the last word of one
                                    // line runs into the first word of the next before the whole
                                    // file is spoken.
                                    while ((input = sr.ReadLine()) != null)
                                    {
                                        Antwort += input;
                                    }



                                }
                            }
                            catch
                            {
                                // Any exception while opening or reading, not only a missing file,
                                // gives this reply and discards any lines already read.
                                Antwort = "Ich konnte die Datei leider nicht finden.";
                            }




                        }
                        else if (tb_Eingabe.Text.StartsWith("Spiele die Audiodatei ") && tb_Eingabe.Text.EndsWith(" ab."))

                        {
                            string datei = "";

                            // 22 is the length of "Spiele die Audiodatei ", and Length - 4 drops "
                            // ab.".
                            for (int i = 22; i < tb_Eingabe.Text.Length - 4; i++)
                            {
                                datei += tb_Eingabe.Text[i].ToString();
                            }
                            try
                            {
                                System.Media.SoundPlayer Musik = new SoundPlayer();
                                Musik.SoundLocation = datei;
                                // Load reads the file synchronously, so a missing or unreadable
                                // file throws inside the try. Play then plays it on another thread
                                // and returns. SoundPlayer handles WAV files, so other formats
                                // also end in the catch. On success no reply is spoken.
                                Musik.Load();
                                Musik.Play();


                            }
                            catch
                            {
                                Antwort = "Ich konnte die Datei leider nicht finden.";
                            }
                        }
                        else
                        {
                            // Turns spaces into + and then escapes the rest. EscapeDataString also
                            // turns each + into %2B, which the Replace turns back, so "Wie alt
                            // ist" is searched as Wie+alt+ist.
                            string ersetzen = "";
                            foreach (char zeichen in tb_Eingabe.Text)
                            {
                                if (zeichen == ' ')
                                {
                                    ersetzen += "+";
                                }
                                else
                                {
                                    ersetzen += zeichen;
                                }
                            }
                            Process.Start(@"C:\Program Files\Internet Explorer\IExplore.exe", "https://www.google.de/?gws_rd=ssl#q=" + Uri.EscapeDataString(ersetzen).Replace("%2B", "+"));
                            Antwort = "Das weiß ich leider nicht. Ich suche es für dich auf Google.";

                        }

                        break;
                    }
            }

            // The box is cleared before speaking, so the next typed or dictated text starts fresh;
            // the reply is kept only in Antwort.
            tb_Eingabe.Text = "";




            // Each reply gets its own synthesizer, so a new reply does not wait for one that is
            // still being spoken; the handler disposes it once it finishes.
            SpeechSynthesizer Stimme = new SpeechSynthesizer();
            Stimme.SpeakCompleted += (s, a) => Stimme.Dispose();

            Stimme.SpeakAsync(Antwort);
        }



        /// <summary>
        /// The button and the Enter key both go through Antworten.
        /// </summary>
        private void butt_Fertig_Click(object sender, RoutedEventArgs e)
        {

            Antworten();

        }

        /// <summary>
        /// Only Enter answers; this handler ignores all other keys.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.Key)
            {
                case Key.Enter:
                    Antworten();
                    break;
            }
             

        }
    }
}
