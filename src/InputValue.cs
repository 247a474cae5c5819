/*
 * Declares enums shared across the app and InputValue, the plain record that
 * ExcelServiceInfo.GetNumber fills from each workbook row.
 */
using DevExpress.Xpf.Core;

namespace DXKioskApp
{
    public enum ModuleMsgType
    {
        Main,
        MainModel,
        Result

    }

    /// <summary>
    /// Member values equal the grade numbers, which match the Listing ids 29, 49 and 129.
    /// </summary>
    public enum MaterialType
    {
        None = 0,
        Kevler29 = 29,
        Kevler49 = 49,
        Kevler129 = 129
    }

    /// <summary>
    /// One workbook row: the key number, the four yarn sizes and the selected grade's four values.
    /// </summary>
    public class InputValue
    {
        public int no;
        public int ws_height;
        public int ws_width;
        public int gs_height;
        public int gs_width;
        public double initialStiffness;
        /// <summary>
        /// Filled from the column whose header starts with the grade number followed by "_stress".
        /// </summary>
        public double vonmisesStress;
        public double youngModulus;
        public double poissonRatio;

        /// <summary>
        /// Parameter order matches the call in ExcelServiceInfo.GetNumber. Sizes are integers while
        /// the four results are doubles.
        /// </summary>
        public InputValue(int no, int ws_height, int ws_width, int gs_height, int gs_width, double initialStiffness, double vonmisesStress, double youngModulus, double poissonRatio)
        {
            this.no = no;
            this.ws_height = ws_height;
            this.ws_width = ws_width;
            this.gs_height = gs_height;
            this.gs_width = gs_width;
            this.initialStiffness = initialStiffness;
            this.vonmisesStress = vonmisesStress;
            this.youngModulus = youngModulus;
            this.poissonRatio = poissonRatio;
        }
    }

}
