using System;
using Microsoft.Xna.Framework;

namespace Chaser
{
    //Spelet på skrivbordet: ett vanligt fönster på 480x800
    public class DesktopGame : Game1
    {
        public DesktopGame()
        {
            //På telefonen döljer IsFullScreen bara statusfältet, här skulle bilden beskäras
            GraphicsDeviceManager graphics = (GraphicsDeviceManager)Services.GetService(typeof(IGraphicsDeviceManager));
            graphics.IsFullScreen = false;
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
