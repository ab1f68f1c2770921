/*
 * Turns an artist id into a bindable album list: it builds a DomainDataSource over a new
 * ChinookContext, passes the id as the artistId query parameter, starts the load and returns the
 * data view; converting back is unsupported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using SL = System.Windows;
using System.Windows.Data;
using MasterDetailsWithRIAServices.Web.Services;

namespace MasterDetailsWithRIAServices
{
    public class ArtistIdToAlbumCollectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, 
            object parameter, System.Globalization.CultureInfo culture)
        {
            var ds = new DomainDataSource
            {
                DomainContext = new ChinookContext(),
                AutoLoad = false,
                QueryName = "GetAlbumsForArtistIdQuery",
                LoadSize = 1,
                LoadInterval = TimeSpan.FromMilliseconds(100)
            };

            // A null or non-int value makes this cast throw.
            int id = (int)value;

            ds.QueryParameters.Add(
                new Parameter {ParameterName = "artistId", Value = id}
                );

            ds.Load();
            // The view comes back before the asynchronous load completes and fills in as albums
            // arrive.
            return ds.DataView;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
