using System;
using Microsoft.Xna.Framework;

namespace Chaser
{
    //Spelet på skrivbordet: ett vanligt fönster på 480x800
    public class DesktopGame : Game1
    {
        //Musen och Escape i stället för pekskärmen och bakåtknappen
        public readonly PhoneInput Phone;

        public DesktopGame()
        {
            //På telefonen döljer IsFullScreen bara statusfältet, här skulle bilden beskäras
            GraphicsDeviceManager graphics = (GraphicsDeviceManager)Services.GetService(typeof(IGraphicsDeviceManager));
            graphics.IsFullScreen = false;
            IsMouseVisible = true;
            // Made after the base constructor has started SDL, which PhoneInput needs.
            Phone = new PhoneInput();
        }

        protected override void Update(GameTime gameTime)
        {
            // Runs before base.Update so input injected this frame reaches Game1's Update in the
            // same frame.
            Phone.Update();
            base.Update(gameTime);
        }
    }

    public static class Program
    {
        [STAThread]
        static void Main()
        {
            using (DesktopGame game = new DesktopGame())
            {
                game.Run();
            }
        }
    }
}
