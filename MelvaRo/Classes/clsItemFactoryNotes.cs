/*
 * Declares an empty class with no fields or methods.
 */
using C1.Win.C1TrueDBGrid;
using melvoLin;

namespace MelvaRo.Classes
{
    class clsItemFactoryNotes
    {
    }
}
