/*
 * Runs a DesktopGame on one background thread fed from a queue, so construction, every frame and
 * Dispose all happen on that thread while the test thread waits for each job. The constructor
 * clears the shared phone state, seeds the game's random field and runs one frame. After that,
 * each Touch and each Back runs exactly one frame. Private Game1 fields are read and written by
 * name through reflection. Saved reads or replaces the save file in the application's isolated
 * store. Parallel runs are switched off for the assembly because the thread, the phone state and
 * the file are shared by all tests.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;
using Microsoft.Phone.Shell;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Chaser.Tests
{
    //Kör spelet som starten skapar det, en frame i taget, alltid på samma tråd som MonoGame kräver
    public sealed class Play : IDisposable
    {
        /// <summary>
        /// One static queue and thread serve all Play instances.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Play()
        {
            // The loop takes jobs in order and blocks while the queue is empty. Nothing completes
            // the queue, so the thread runs for the whole test run.
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // A background thread, so the endless loop does not keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
        }

        public readonly DesktopGame Game;

        public Play()
        {
            //Ett nytt program har inget sparat tillstånd från telefonen
            PhoneApplicationService.Current.State.Clear();
            Game = OnGameThread(() => new DesktopGame());
            // The fixed seed is set before the first frame, so every draw from random is the same
            // in each run.
            Set("random", new Random(7));
            Frames(1);
        }

        //Kör koden på spelets tråd och väntar in den
        static T OnGameThread<T>(Func<T> code)
        {
            // An exception is caught on the game thread and rethrown wrapped on the test thread,
            // so a failing job fails the calling test instead of ending the game thread. done is
            // set after success or failure, so Wait returns in both cases.
            T result = default(T);
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        result = code();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                throw new TargetInvocationException(error);
            }
            return result;
        }

        public void Frames(int count)
        {
            // Returns 0 only because OnGameThread needs a result.
            OnGameThread(() =>
            {
                for (int i = 0; i < count; i++)
                {
                    Game.RunOneFrame();
                }
                return 0;
            });
        }

        //Fingret genom stand-in:en, som musen, och en frame efter varje
        public void Touch(TouchLocationState state, float x, float y)
        {
            Game.Phone.Touch(state, new Vector2(x, y));
            Frames(1);
        }

        public void Tap(float x, float y)
        {
            Touch(TouchLocationState.Pressed, x, y);
            Touch(TouchLocationState.Released, x, y);
        }

        //Fingret till stjärnan (Game1 drar av 30 när fingret flyttas)
        public void TakeStar()
        {
            // Adds 20 on each axis; with the 30 that Game1 subtracts, a star at (200,300) gets a
            // touch at (220,320), which puts the finger at (190,290).
            Touch(TouchLocationState.Moved, Get<int>("starX") + 20, Get<int>("starY") + 20);
        }

        public void Back()
        {
            // Back only sets a flag. In the next frame, PhoneInput.Update turns it into a
            // one-frame press of the virtual pad's Back button.
            Game.Phone.Back();
            Frames(1);
        }

        //Läser och sätter Game1s privata fält
        public T Get<T>(string name)
        {
            return (T)Field(name).GetValue(Game);
        }

        public void Set(string name, object value)
        {
            Field(name).SetValue(Game, value);
        }

        static FieldInfo Field(string name)
        {
            // The lookup is on Game1, because private fields are not found through the DesktopGame
            // type. An unknown name gives null, and Get or Set then throws.
            return typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        //SavedState.xml i samma isolerade lagring som spelet använder
        public static string Saved
        {
            get
            {
                using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    if (!iso.FileExists("SavedState.xml"))
                    {
                        // null means no file, which lets tests check that nothing was saved.
                        return null;
                    }
                    using (StreamReader reader = new StreamReader(iso.OpenFile("SavedState.xml", FileMode.Open)))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            set
            {
                using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Deleting first means null leaves no file, and a new value fully replaces the
                    // old contents.
                    iso.DeleteFile("SavedState.xml");
                    if (value != null)
                    {
                        using (StreamWriter writer = new StreamWriter(iso.CreateFile("SavedState.xml")))
                        {
                            writer.Write(value);
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            // Disposed on the game thread like every other call on the game.
            OnGameThread(() =>
            {
                Game.Dispose();
                return 0;
            });
        }
    }
}
