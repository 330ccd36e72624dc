/*
 * Lists eight named drop states, DROP_NONE among them, beside X, Y and FANGDA variants.
 */
using System.Windows.Forms;

namespace GraphControl
{
    public enum CURRENT_DROP
    {
        DROP_X1,
        DROP_X2,
        DROP_Y1,
        DROP_Y2,
        DROP_NONE,
        DROP_FANGDA,
        DROP_FANGDAX,
        DROP_FANGDAY
    }
}
