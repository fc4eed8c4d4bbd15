/*
 * Describes one node of a tree of touch-pad characters: a symbol, the character-set strings it
 * offers and a list of child sets of the same type, all held in plain read-write properties.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorviNor.Others
{
    public class TouchPadCharSet
    {

        private string[] _charSets;

        private string _symbol = "";

        private List<TouchPadCharSet> _subCharset;

        /// <summary>
        /// Leaves CharacterSets null; only the child list and the symbol get starting values.
        /// </summary>
        public TouchPadCharSet()
        {
            _subCharset = new List<TouchPadCharSet>();
            _symbol = string.Empty;
        }

        public TouchPadCharSet(string symbol, string[] charSets)
        {
            _symbol = string.Empty;
            Symbol = symbol;
            CharacterSets = charSets;
            _subCharset = new List<TouchPadCharSet>();
        }

        public string[] CharacterSets
        {
            get { return _charSets; }
            set { _charSets = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        public List<TouchPadCharSet> SubCharsets
        {
            get { return _subCharset; }
            set { _subCharset = value; }
        }
    }

}
