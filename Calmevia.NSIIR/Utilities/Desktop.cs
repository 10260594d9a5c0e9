/*
 * WPF helpers: a depth-first search of the visual tree, lookup of a DataGrid cell by row and
 * column index, and filling a ComboBox from a parameter object.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Calmevia.NSIIR.Utilities
{
    public static class Desktop
    {
        public static T GetVisualChild<T>(Visual pParent) where T : Visual
        {
            T child = default(T);

            // A null parent yields default(T). Children are visited in order and each child's
            // subtree is searched before its next sibling, so the first match in that order wins.
            var numVisuals = pParent == null ? 0 : VisualTreeHelper.GetChildrenCount(pParent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(pParent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        public static DataGridCell GetCell(DataGrid pDataGrid, int pRow, int pColumn)
        {
            // ContainerFromIndex returns null for rows not generated yet, such as virtualized rows
            // off screen, and the method then returns null.
            DataGridRow rowContainer = (DataGridRow)pDataGrid.ItemContainerGenerator.ContainerFromIndex(pRow);
            if (rowContainer != null)
            {
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(pColumn);
                // If the cell container does not exist yet, scrolling it into view makes the grid
                // generate it before the second lookup.
                if (cell == null)
                {
                    pDataGrid.ScrollIntoView(rowContainer, pDataGrid.Columns[pColumn]);
                    cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(pColumn);
                }
                return cell;
            }
            return null;
        }

        public static void CargarComboBox(CargarComboBoxDTO pParam)
        {
            List<BaseDTO> ltItemList = Util.ToBaseDTO(pParam.Lista, pParam.Valor, pParam.Nombre);

            if (pParam.OrdenAscendente)
            {
                ltItemList = ltItemList.OrderBy(x => x.Name).ToList();
            }

            // If both order flags are set, the descending sort runs last and decides the order.
            if (pParam.OrdenDescendente)
            {
                ltItemList = ltItemList.OrderByDescending(x => x.Name).ToList();
            }

            if (pParam.TieneSeleccione)
            {
                var dato = string.IsNullOrEmpty(pParam.ValorSeleccione) ? "SELECCIONE" : pParam.ValorSeleccione;
                // The placeholder is inserted after sorting so it stays first; its Value is always
                // "SELECCIONE" while the shown text can be custom.
                ltItemList.Insert(0, new BaseDTO() { Name = dato, Value = "SELECCIONE" });
            }
            if (pParam.Mayuscula)
            {
                // Uppercasing runs after the insert, so it also applies to a custom placeholder
                // text.
                ltItemList.ForEach(x => x.Name = x.Name.ToUpper());
            }

            pParam.ComboBox.SelectedValuePath = "Value";
            pParam.ComboBox.DisplayMemberPath = "Name";
            pParam.ComboBox.ItemsSource = ltItemList;

            // SelectedValue is matched against each item's Value, so it is assigned after
            // ItemsSource.
            pParam.ComboBox.SelectedValue = pParam.ValorDefecto;
        }
    }

}
