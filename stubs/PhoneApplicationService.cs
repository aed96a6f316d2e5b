// Stand-in för telefonens värdtjänst Microsoft.Phone.Shell.PhoneApplicationService,
// som MonoGame inte har: bara Current och dess State, som Game1 sparar i när spelet lämnas.
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        //Tjänsten som spelet delar
        public static PhoneApplicationService Current { get; } = new PhoneApplicationService();

        //Tillståndet som ska finnas kvar när spelet kommer tillbaka
        public IDictionary<string, object> State { get; } = new Dictionary<string, object>();
    }
}
