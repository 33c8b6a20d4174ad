using System.Web.UI.WebControls;

// AE1002 calls the grid totals helper as telririx.UtilsForGridview.CountTotal with the column range
// given as telririx.ReturnType values; the helper is the UtilsForGridview of 001_telririx, and
// ReturnType, which no part holds, names AE1002's work-in-progress columns that are totalled
// (the first and the last stage count column).
namespace telririx
{
    public enum ReturnType
    {
        CountPlatform = 1,
        CountAmount = 6
    }

    public class UtilsForGridview : global::UtilsForGridview
    {
        public static void CountTotal(GridView gv, ReturnType startColumn, ReturnType endColumn)
        {
            global::UtilsForGridview.CountTotal(gv, (int)startColumn, (int)endColumn);
        }
    }
}
