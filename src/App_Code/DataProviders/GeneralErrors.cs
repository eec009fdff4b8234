/*
 * An ordered list of key and message pairs rather than a dictionary, so a key added twice keeps
 * both messages, in order.
 */
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    // Messages by key; a key may repeat.
    public class GeneralErrors : List<KeyValuePair<string, string>>
    {
        public void Add(string Key, string Message)
        {
            Add(new KeyValuePair<string, string>(Key, Message));
        }

        public void Add(IEnumerable<KeyValuePair<string, string>> Errors)
        {
            AddRange(Errors);
        }
    }
}
