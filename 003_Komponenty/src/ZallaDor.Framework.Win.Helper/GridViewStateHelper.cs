using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace ZallaDor.Framework.Win.Helper
{
    /// <summary>
    /// Zachová řádek, na kterém stojí kurzor, přes nové načtení dat seznamu (DataSource): pozná ho podle klíče.
    /// </summary>
    public class GridViewStateHelper
    {
        #region ViewDescriptor

        /// <summary>
        /// Popis úrovně seznamu: relace, přes kterou se úroveň zobrazuje (hlavní úroveň: prázdná), a pole s klíčem řádku.
        /// </summary>
        public class ViewDescriptor
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="relationName">Relace úrovně (hlavní úroveň: prázdný řetězec).</param>
            /// <param name="keyField">Pole s klíčem řádku.</param>
            public ViewDescriptor(string relationName, string keyField)
            {
                RelationName = relationName;
                KeyField = keyField;
            }

            internal string RelationName { get; }

            internal string KeyField { get; }
        }

        #endregion

        #region Deklarace

        private readonly ViewDescriptor m_mainView;
        private object m_focusedKey;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="descriptors">Úrovně seznamu (hlavní úroveň s prázdnou relací).</param>
        public GridViewStateHelper(params ViewDescriptor[] descriptors)
        {
            m_mainView = descriptors.First(d => String.IsNullOrEmpty(d.RelationName));
        }

        #endregion

        #region Metody

        /// <summary>
        /// Zapamatuje si klíč řádku, na kterém stojí kurzor (před novým načtením dat).
        /// </summary>
        public void SaveViewInfo(GridView view)
        {
            object row = view.GetRow(view.FocusedRowHandle);
            m_focusedKey = row == null ? null : GetKey(row);
        }

        /// <summary>
        /// Postaví kurzor na řádek se zapamatovaným klíčem (po novém načtení dat), je-li v seznamu.
        /// </summary>
        public void LoadViewInfo(GridView view)
        {
            if (m_focusedKey == null)
                return;

            for (int rowHandle = 0; rowHandle < view.DataRowCount; rowHandle++)
            {
                if (m_focusedKey.Equals(GetKey(view.GetRow(rowHandle))))
                {
                    view.FocusedRowHandle = rowHandle;
                    return;
                }
            }
        }

        /// <summary>
        /// Klíč řádku hlavní úrovně.
        /// </summary>
        private object GetKey(object row)
        {
            return TypeDescriptor.GetProperties(row)[m_mainView.KeyField]?.GetValue(row);
        }

        #endregion
    }
}
