// Stand-in för telefonens pekskärm och bakåtknapp, som MonoGame DesktopGL inte har:
// vänster musknapp är fingret (touch till TouchPanel) och Escape är bakåtknappen
// (knapp Back på en virtuell SDL-handkontroll, som GamePad läser).
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Chaser
{
    public class PhoneInput
    {
        const string Sdl = "libSDL2-2.0.so.0";

        [DllImport(Sdl)]
        static extern int SDL_SetHint(string name, string value);

        [DllImport(Sdl)]
        static extern uint SDL_GetMouseState(out int x, out int y);

        [DllImport(Sdl)]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(Sdl)]
        static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(Sdl)]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(Sdl)]
        static extern void SDL_JoystickUpdate();

        //MonoGame tar bara emot touch genom sin interna TouchPanel.AddEvent
        static readonly MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.Static | BindingFlags.NonPublic,
            null, new Type[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

        //Knapp 4 är Back på en virtuell handkontroll
        const int BackButton = 4;

        IntPtr pad;
        bool backPressed;
        bool backDown;
        bool escapeDown;
        bool fingerDown;
        Vector2 fingerPosition;

        //SDL måste redan vara igång, alltså efter Game1s konstruktor
        public PhoneInput()
        {
            //Bakåtknappen når alltid appen som syns, även utan tangentbordsfokus
            SDL_SetHint("SDL_JOYSTICK_ALLOW_BACKGROUND_EVENTS", "1");
            pad = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 21, 0));
        }

        //Fingret trycker, flyttas eller släpper
        public void Touch(TouchLocationState state, Vector2 position)
        {
            // Every touch uses id 1, so there is only ever one finger, where the phone's panel
            // reports several at once.
            addEvent.Invoke(null, new object[] { 1, state, position });
        }

        //Bakåtknappen trycks, spelet ser den nästa frame
        public void Back()
        {
            backPressed = true;
        }

        //Körs en gång per frame före Game1s Update
        public void Update()
        {
            //SDL:s egen musposition följer med även när knappen hålls nere
            int x;
            int y;
            bool down = (SDL_GetMouseState(out x, out y) & 1) != 0;
            Vector2 position = new Vector2(x, y);
            if (down != fingerDown)
            {
                Touch(down ? TouchLocationState.Pressed : TouchLocationState.Released, position);
            }
            else if (down && position != fingerPosition)
            {
                Touch(TouchLocationState.Moved, position);
            }
            fingerDown = down;
            fingerPosition = position;

            bool escape = Keyboard.GetState().IsKeyDown(Keys.Escape);
            if (escape && !escapeDown)
            {
                Back();
            }
            escapeDown = escape;

            //Telefonen visar Back en enda frame per tryck
            if (backPressed != backDown)
            {
                SDL_JoystickSetVirtualButton(pad, BackButton, (byte)(backPressed ? 1 : 0));
                SDL_JoystickUpdate();
                backDown = backPressed;
            }
            backPressed = false;
        }
    }
}
