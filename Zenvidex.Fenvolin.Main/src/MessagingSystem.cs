/*
 * Builds the message list for one object by creating it and setting its object ID parameter.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    public sealed class MessagingSystem
    {
        /// <summary>
        /// The list is created with a null second argument, and objectId goes into the ObjectID
        /// parameter.
        /// </summary>
        public static Main.Messaging.ObjectMessages ObjectMessages(Data.Application app, long objectId)
        {
            Main.Messaging.ObjectMessages result = new Main.Messaging.ObjectMessages(app, null);
            result.Params[SR.ObjectID].AsLongInt = objectId;
            return result;
        }
    }
}
