/*
 * Generic contract for row builders that map column indexes to WinForms controls for a data row or
 * a header row, with data access and reload members typed per implementation.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace T9560Programmer.Controls.Builders
{
    public interface IItemBuilder<TResultType, TSetType, TControlData, THeaderData>
    {
        TResultType GetData();

        void SetData(TSetType data);
        
        Dictionary<int, Control> GetControls(TControlData controlData);

        int GetColumnsCount();

        void Reload(TControlData controlData);

        Dictionary<int, Control> GetHeader(THeaderData headerData);
        
        void ReloadHeader(THeaderData headerData);
    }
}
