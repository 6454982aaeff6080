/*
 * Holds four settable values for one body material: its id, a MaxANSI number, the name of a
 * MaxANSI field and a material table name. The table name starts as an empty string rather than
 * null.
 */
using System;
using System.Windows.Forms;
using melvoLin;

namespace MelvaRo.Classes
{
    class Material
    {
        int bodyMaterialId;
        int maxANSI;
        string maxANSIField;
        string materialTableName = String.Empty;

        public int BodyMaterialId { get { return bodyMaterialId; } set { bodyMaterialId = value; } }

        public int MaxANSI { get { return maxANSI; } set { maxANSI = value; } }

        public string MaxANSIField { get { return maxANSIField; } set { maxANSIField = value; } }

        public string MaterialTableName { get { return materialTableName; } set { materialTableName = value; } }
    }
}
