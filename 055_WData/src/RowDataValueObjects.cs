/*
 * A named list of RowDataValueObject items that adds nothing to List beyond an empty constructor.
 */
using System.Collections.Generic;

namespace WData
{
    #region RowDataValueObjects

    public class RowDataValueObjects : List<RowDataValueObject>
    {
        #region Constructors and Destructors

        public RowDataValueObjects()
        {

        }

        #endregion
    }

    #endregion
}
