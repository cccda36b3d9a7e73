// Does the web panel's part: exports the invoices registered between two dates (yyyy-MM-dd) and says the file.
using System;
using System.Globalization;
using GeneXus.Programs;

DateTime AV1FEFechaAltaIni = DateTime.ParseExact( args[0], "yyyy-MM-dd", CultureInfo.InvariantCulture );
DateTime AV2FEFechaAltafin = DateTime.ParseExact( args[1], "yyyy-MM-dd", CultureInfo.InvariantCulture );
new exportwwfacturaelectronicacontradocumentos( ).execute( AV1FEFechaAltaIni, AV2FEFechaAltafin, out string AV3Filename, out string AV4ErrorMessage );
if ( AV4ErrorMessage != "" )
{
   Console.Error.WriteLine( AV4ErrorMessage );
   return 1;
}
Console.WriteLine( AV3Filename );
return 0;
