/*
 * Builds an .xlsx sheet of electronic invoice headers whose FEFechaAlta lies in an inclusive date
 * range, and hands back the file name or the spreadsheet error text. Each entry point copies the
 * two dates into fields, calls initialize to create the Excel document and the cursor buffers, and
 * then runs executePrivate. That method writes a bold header row, then one row per record read
 * through cursor P008X2, then two blocks of per-state totals in pesos. The helper class at the end
 * holds the SQL, binds the two dates and copies each fetched column into the one-element arrays
 * that the main class reads.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// One instance serves one export. The per-state totals start at zero only because they are
   /// fresh fields, and initialize never resets them. A second execute on the same instance would
   /// therefore add its rows on top of the earlier totals.
   /// </summary>
   public class exportwwfacturaelectronicacontradocumentos : GXProcedure
   {
      /// <summary>
      /// Used when the procedure runs on its own. It creates a new context, loads the data stores
      /// into it and sets IsMain, so cleanup later closes the connections of that context.
      /// </summary>
      public exportwwfacturaelectronicacontradocumentos( )
      {
         context = new GxContext( ) ;
         // The data stores are loaded into the new context before the "Default" store is looked up
         // from it.
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default") ;
         // IsMain records that this instance owns its context. cleanup closes connections only
         // when this flag is true.
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Used when another procedure passes its own context. The connections belong to that caller,
      /// so IsMain is false and cleanup leaves them open.
      /// </summary>
      public exportwwfacturaelectronicacontradocumentos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default") ;
      }

      /// <summary>
      /// Holds nothing of its own to free. The cursor is closed inside executePrivate, and the
      /// document is closed there or in S11482.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. The outputs are read back from the fields only after
      /// executePrivate returns. aP2_Filename is the generated name when no document error was
      /// seen, and empty when S11482 reported one; in that case aP3_ErrorMessage holds the
      /// document's error description.
      /// </summary>
      public void execute( DateTime aP0_FEFechaAltaIni ,
                           DateTime aP1_FEFechaAltafin ,
                           out string aP2_Filename ,
                           out string aP3_ErrorMessage )
      {
         this.AV45FEFechaAltaIni = aP0_FEFechaAltaIni;
         this.AV44FEFechaAltafin = aP1_FEFechaAltafin;
         // Both outputs start empty. On the normal path executePrivate replaces the file name and
         // leaves the error text empty.
         this.AV53Filename = "" ;
         this.AV37ErrorMessage = "" ;
         // initialize must run before executePrivate. It creates AV38ExcelDocument and the P008X2
         // buffers that executePrivate reads and writes.
         initialize();
         executePrivate();
         aP2_Filename=this.AV53Filename;
         aP3_ErrorMessage=this.AV37ErrorMessage;
      }

      /// <summary>
      /// Runs the same export as execute, shaped for callers that want the error text as the return
      /// value and the file name as the only out parameter. The return value is whatever S11482
      /// stored, or empty if it stored nothing.
      /// </summary>
      public string executeUdp( DateTime aP0_FEFechaAltaIni ,
                                DateTime aP1_FEFechaAltafin ,
                                out string aP2_Filename )
      {
         this.AV45FEFechaAltaIni = aP0_FEFechaAltaIni;
         this.AV44FEFechaAltafin = aP1_FEFechaAltafin;
         this.AV53Filename = "" ;
         this.AV37ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP2_Filename=this.AV53Filename;
         aP3_ErrorMessage=this.AV37ErrorMessage;
         return AV37ErrorMessage ;
      }

      /// <summary>
      /// Runs the export on a thread-pool thread using a second instance. The dates are copied into
      /// that instance, and its context takes the caller's initial configuration. initialize runs
      /// before the work item is queued, so the pooled run finds its document and buffers ready.
      /// The out values are read from this instance's fields, which the queued run does not write.
      /// </summary>
      public void executeSubmit( DateTime aP0_FEFechaAltaIni ,
                                 DateTime aP1_FEFechaAltafin ,
                                 out string aP2_Filename ,
                                 out string aP3_ErrorMessage )
      {
         exportwwfacturaelectronicacontradocumentos objexportwwfacturaelectronicacontradocumentos;
         // The parameterless constructor gives the queued run its own context with IsMain set. Its
         // cleanup therefore closes that context's connections, not the caller's.
         objexportwwfacturaelectronicacontradocumentos = new exportwwfacturaelectronicacontradocumentos();
         objexportwwfacturaelectronicacontradocumentos.AV45FEFechaAltaIni = aP0_FEFechaAltaIni;
         objexportwwfacturaelectronicacontradocumentos.AV44FEFechaAltafin = aP1_FEFechaAltafin;
         objexportwwfacturaelectronicacontradocumentos.AV53Filename = "" ;
         objexportwwfacturaelectronicacontradocumentos.AV37ErrorMessage = "" ;
         // Applied after the new instance's constructor has built its context. This way the
         // caller's submit settings are carried onto that context before the run starts.
         objexportwwfacturaelectronicacontradocumentos.context.SetSubmitInitialConfig(context);
         objexportwwfacturaelectronicacontradocumentos.initialize();
         // The new instance travels as the state object. executePrivateCatch casts it back and
         // calls executePrivate on it, not on this instance.
         System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(executePrivateCatch),(Object)(objexportwwfacturaelectronicacontradocumentos));
         aP2_Filename=this.AV53Filename;
         aP3_ErrorMessage=this.AV37ErrorMessage;
      }

      /// <summary>
      /// Thread-pool callback for executeSubmit. stateInfo must be an
      /// exportwwfacturaelectronicacontradocumentos instance, otherwise the cast throws inside the
      /// try and is logged like any other failure.
      /// </summary>
      void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((exportwwfacturaelectronicacontradocumentos)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Any exception from the export is written to the event log under the "Design"
            // category before it propagates.
            GXUtil.SaveToEventLog("Design", e);
            // A bare throw rethrows the same exception with its original stack trace intact.
            throw ;
         }
      }

      /// <summary>
      /// Main export flow, in order: name and open the file, check it, write the header row, stream
      /// rows while summing per state, write the two summary blocks, save, check again, close and
      /// clean up. AV38ExcelDocument, AV25CellRow and the accumulator fields are the shared state
      /// that these steps advance in turn.
      /// </summary>
      void executePrivate( )
      {
         // The random draw is scaled by 10000 and truncated to an int. Str with width 8 and no
         // decimals is then trimmed of its padding. For example, a draw of 0.42371 gives 4237 and
         // the file name "ExportWWFacturaElectronica-4237.xlsx".
         AV89Random = (int)(NumberUtil.Random( )*10000);
         AV53Filename = "ExportWWFacturaElectronica-" + StringUtil.Trim( StringUtil.Str( (decimal)(AV89Random), 8, 0)) + ".xlsx";
         // Open receives only this relative name. The same string is what callers get back in the
         // file name output.
         AV38ExcelDocument.Open(AV53Filename);
         /* Execute user subroutine: 'ERROR.HANDLING' */
         S11482 ();
         // First check, made right after Open. If S11482 found an error, it has already closed the
         // document and set both outputs. The run then only releases resources and returns, before
         // any cell is written.
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         // Clear runs before any write, so the header row below is the first content the export
         // places in the document.
         AV38ExcelDocument.Clear();
         // Rows and columns are 1-based. Every cell in this method is addressed as an offset from
         // AV54FirstColumn, so this single value decides where the whole table starts
         // horizontally.
         AV25CellRow = 1;
         AV54FirstColumn = 1;
         // Header row. Each cell is set bold first and then given its caption. get_Cells(row,
         // column, 1, 1) addresses a single cell.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Nro Interno";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Text = "Tipo CFE";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "N°";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Text = "Serie";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Text = "Fecha Emis.";
         // Offset 5 gets no caption here and no value in any data row. This leaves a blank column
         // between "Fecha Emis." and "Estado".
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = "Estado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Bold = 1;
         // Offsets 7 to 14 hold the row's amounts in its own currency, with the sign factor
         // applied.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Text = "Neto IVA T.min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Text = "IVA T. Min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Text = "Neto IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+10, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+10, 1, 1).Text = "IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+11, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+11, 1, 1).Text = "Neto IVA otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+12, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+12, 1, 1).Text = "IVA Otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+13, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+13, 1, 1).Text = "No gravado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Total";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+15, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+15, 1, 1).Text = "Moneda";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+16, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+16, 1, 1).Text = "Cotización";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+17, 1, 1).Bold = 1;
         // Offsets 17 to 24 repeat offsets 7 to 14 after multiplying by the row's effective
         // exchange factor.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+17, 1, 1).Text = "PESOS - Neto IVA T.min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+18, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+18, 1, 1).Text = "PESOS - IVA T. Min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+19, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+19, 1, 1).Text = "PESOS - Neto IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+20, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+20, 1, 1).Text = "PESOS - IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Text = "PESOS - Neto IVA otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+22, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+22, 1, 1).Text = "PESOS - IVA Otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+23, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+23, 1, 1).Text = "PESOS - No gravado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+24, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+24, 1, 1).Text = "PESOS - Total";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+25, 1, 1).Bold = 1;
         // Offsets 25 to 32 hold receiver, issuer and referenced original document data, copied
         // without conversion.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+25, 1, 1).Text = "Receptor";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+26, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+26, 1, 1).Text = "Documento Receptor";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+27, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+27, 1, 1).Text = "Emisor";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+28, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+28, 1, 1).Text = "Rut Emisor";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+29, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+29, 1, 1).Text = "Cod. DGI Suc";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+30, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+30, 1, 1).Text = "ORIGINAL Tipo CFE";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+31, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+31, 1, 1).Text = "ORIGINAL N°";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+32, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+32, 1, 1).Text = "ORIGINAL Serie";
         /* Using cursor P008X2 */
         pr_default.execute(0, new Object[] {AV45FEFechaAltaIni, AV44FEFechaAltafin});
         // The cursor was opened with the two date bounds and its first row is in the buffers.
         // Each readNext at the end of the body loads the next row. Rows arrive in descending
         // emission date, which is the order they appear in the sheet. The loop stops once the
         // cursor status reads 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each pass copies the shared one-element buffers into scalar fields, because the next
            // readNext overwrites them. Every n-prefixed flag records whether its column was NULL.
            // A2FEFechaAlta has no flag because getResults reads none for it.
            A1EmpresaId = P008X2_A1EmpresaId[0];
            A7FEIDDocFchEmis = P008X2_A7FEIDDocFchEmis[0];
            n7FEIDDocFchEmis = P008X2_n7FEIDDocFchEmis[0];
            A3FECabId = P008X2_A3FECabId[0];
            A103FECabEstadoFactura = P008X2_A103FECabEstadoFactura[0];
            n103FECabEstadoFactura = P008X2_n103FECabEstadoFactura[0];
            A40FETOTMntNetoIvaTasaMin = P008X2_A40FETOTMntNetoIvaTasaMin[0];
            n40FETOTMntNetoIvaTasaMin = P008X2_n40FETOTMntNetoIvaTasaMin[0];
            A45FETOTMntIVATasaMin = P008X2_A45FETOTMntIVATasaMin[0];
            n45FETOTMntIVATasaMin = P008X2_n45FETOTMntIVATasaMin[0];
            A41FETOTMntNetoIVATasaBasica = P008X2_A41FETOTMntNetoIVATasaBasica[0];
            n41FETOTMntNetoIVATasaBasica = P008X2_n41FETOTMntNetoIVATasaBasica[0];
            A46FETOTMntIVATasaBasica = P008X2_A46FETOTMntIVATasaBasica[0];
            n46FETOTMntIVATasaBasica = P008X2_n46FETOTMntIVATasaBasica[0];
            A42FETOTMntNetoIVAOtra = P008X2_A42FETOTMntNetoIVAOtra[0];
            n42FETOTMntNetoIVAOtra = P008X2_n42FETOTMntNetoIVAOtra[0];
            A47FETOTMntIVAOtra = P008X2_A47FETOTMntIVAOtra[0];
            n47FETOTMntIVAOtra = P008X2_n47FETOTMntIVAOtra[0];
            A36FETOTMntNoGrv = P008X2_A36FETOTMntNoGrv[0];
            n36FETOTMntNoGrv = P008X2_n36FETOTMntNoGrv[0];
            A55FETOTMntPagar = P008X2_A55FETOTMntPagar[0];
            n55FETOTMntPagar = P008X2_n55FETOTMntPagar[0];
            A34FETOTTpoMoneda = P008X2_A34FETOTTpoMoneda[0];
            n34FETOTTpoMoneda = P008X2_n34FETOTTpoMoneda[0];
            A35FETOTTpoCambio = P008X2_A35FETOTTpoCambio[0];
            n35FETOTTpoCambio = P008X2_n35FETOTTpoCambio[0];
            A28FERECRznSocRecep = P008X2_A28FERECRznSocRecep[0];
            n28FERECRznSocRecep = P008X2_n28FERECRznSocRecep[0];
            A27FERECDocRecep = P008X2_A27FERECDocRecep[0];
            n27FERECDocRecep = P008X2_n27FERECDocRecep[0];
            A15FEEMIRznSoc = P008X2_A15FEEMIRznSoc[0];
            n15FEEMIRznSoc = P008X2_n15FEEMIRznSoc[0];
            A14FEEMIRUCEmisor = P008X2_A14FEEMIRUCEmisor[0];
            n14FEEMIRUCEmisor = P008X2_n14FEEMIRUCEmisor[0];
            A21FEEMICdgDGISucur = P008X2_A21FEEMICdgDGISucur[0];
            n21FEEMICdgDGISucur = P008X2_n21FEEMICdgDGISucur[0];
            A495FEIDDocOriginalTipoCFE = P008X2_A495FEIDDocOriginalTipoCFE[0];
            n495FEIDDocOriginalTipoCFE = P008X2_n495FEIDDocOriginalTipoCFE[0];
            A497FEIDDocOriginalNro = P008X2_A497FEIDDocOriginalNro[0];
            n497FEIDDocOriginalNro = P008X2_n497FEIDDocOriginalNro[0];
            A496FEIDDocOriginalSerie = P008X2_A496FEIDDocOriginalSerie[0];
            n496FEIDDocOriginalSerie = P008X2_n496FEIDDocOriginalSerie[0];
            // Number, series and type come from the left-joined FAIdDocC row (T2), not from
            // FACabC. A header with no matching T2 row is still listed, with these three columns
            // flagged NULL.
            A6FEIDDocNro = P008X2_A6FEIDDocNro[0];
            n6FEIDDocNro = P008X2_n6FEIDDocNro[0];
            A5FEIDDocSerie = P008X2_A5FEIDDocSerie[0];
            n5FEIDDocSerie = P008X2_n5FEIDDocSerie[0];
            A4FEIDDocTipoCFE = P008X2_A4FEIDDocTipoCFE[0];
            n4FEIDDocTipoCFE = P008X2_n4FEIDDocTipoCFE[0];
            A2FEFechaAlta = P008X2_A2FEFechaAlta[0];
            // Rows whose type code is 102, 112, 202 or 212 have every amount sign-inverted, both
            // in the sheet and in the state totals. For example, a type 112 row with a total of
            // 500 shows -500 under "Total" and adds -500 to its state group; a type 101 row keeps
            // 500.
            if ( ( A4FEIDDocTipoCFE == 102 ) || ( A4FEIDDocTipoCFE == 112 ) || ( A4FEIDDocTipoCFE == 202 ) || ( A4FEIDDocTipoCFE == 212 ) )
            {
               AV56multiplicador = -1;
            }
            else
            {
               AV56multiplicador = 1;
            }
            // The row counter advances before writing. With the header in row 1, the first data
            // row lands in row 2 and the last one in row N, where N is the number of rows read
            // plus one.
            AV25CellRow = (int)(AV25CellRow+1);
            // Internal id, type and number are written as numbers, while the series stays text.
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Number = A3FECabId;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = A4FEIDDocTipoCFE;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = A6FEIDDocNro;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Text = A5FEIDDocSerie;
            // ResetTime drops any time part, so the cell holds the emission date alone.
            // SetDateFormat is reapplied on every row, with the same fixed arguments, before the
            // Date assignment.
            GXt_dtime1 = DateTimeUtil.ResetTime( A7FEIDDocFchEmis ) ;
            AV38ExcelDocument.SetDateFormat(context, 8, 5, 0, 3, "/", ":", " ");
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Date = GXt_dtime1;
            // A NULL or blank state reads as "Pendiente de Firma". The null test reads the buffer
            // flag P008X2_n103FECabEstadoFactura directly, which holds the same value just copied
            // into n103FECabEstadoFactura.
            if ( ( ( P008X2_n103FECabEstadoFactura[0] ) ) || ( StringUtil.StrCmp(StringUtil.RTrim( A103FECabEstadoFactura), "") == 0 ) )
            {
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = "Pendiente de Firma";
            }
            else
            {
               // Any other code, including one that none of the state totals below recognise, is
               // shown as the description gxdomainestadofactura gives for it.
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = gxdomainestadofactura.getDescription(context,A103FECabEstadoFactura);
            }
            // Each amount is multiplied by the sign factor and converted from decimal to double
            // for the cell. The null flags read for these columns are not consulted here.
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(A40FETOTMntNetoIvaTasaMin*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(A45FETOTMntIVATasaMin*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Number = (double)(A41FETOTMntNetoIVATasaBasica*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+10, 1, 1).Number = (double)(A46FETOTMntIVATasaBasica*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+11, 1, 1).Number = (double)(A42FETOTMntNetoIVAOtra*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+12, 1, 1).Number = (double)(A47FETOTMntIVAOtra*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+13, 1, 1).Number = (double)(A36FETOTMntNoGrv*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Number = (double)(A55FETOTMntPagar*AV56multiplicador);
            // A NULL or blank currency writes empty text into Moneda. Otherwise the code is
            // written as read, which getResults limits to 3 characters.
            if ( ( P008X2_n34FETOTTpoMoneda[0] ) || ( StringUtil.StrCmp(StringUtil.RTrim( A34FETOTTpoMoneda), "") == 0 ) )
            {
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+15, 1, 1).Text = "";
            }
            else
            {
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+15, 1, 1).Text = A34FETOTTpoMoneda;
            }
            // AV52FETOTTpoCambio is the factor used by every pesos column and every state total. A
            // zero or NULL stored rate becomes 1, and Cotización shows 1.
            if ( ( A35FETOTTpoCambio == Convert.ToDecimal( 0 )) || ( P008X2_n35FETOTTpoCambio[0] ) )
            {
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+16, 1, 1).Number = 1;
               AV52FETOTTpoCambio = 1;
            }
            else
            {
               // A "UYU" row with a nonzero stored rate also gets factor 1, but its Cotización
               // cell is left unwritten. The comparison uses the value without RTrim, which fits
               // since the currency is read at 3 characters.
               if ( StringUtil.StrCmp(A34FETOTTpoMoneda, "UYU") == 0 )
               {
                  AV52FETOTTpoCambio = 1;
               }
               else
               {
                  // Any other currency shows the stored rate and uses it. For example, a rate of
                  // 39.5 on a net of 100 puts 3950 in offset 17.
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+16, 1, 1).Number = (double)(A35FETOTTpoCambio);
                  AV52FETOTTpoCambio = A35FETOTTpoCambio;
               }
            }
            // Pesos amount = amount × sign × factor. For example, a type 102 row with basic-rate
            // IVA of 22 and a rate of 40 gives -880 in offset 20.
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+17, 1, 1).Number = (double)(A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+18, 1, 1).Number = (double)(A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+19, 1, 1).Number = (double)(A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+20, 1, 1).Number = (double)(A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Number = (double)(A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+22, 1, 1).Number = (double)(A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+23, 1, 1).Number = (double)(A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+24, 1, 1).Number = (double)(A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            // Receiver and issuer names and the receiver document go straight to text cells. NULLs
            // are not replaced with any caption.
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+25, 1, 1).Text = A28FERECRznSocRecep;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+26, 1, 1).Text = A27FERECDocRecep;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+27, 1, 1).Text = A15FEEMIRznSoc;
            // The issuer RUC is a long formatted with width 12 and no decimals and written as
            // text. Unlike the number in the file name, it is not trimmed.
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+28, 1, 1).Text = StringUtil.Str( (decimal)(A14FEEMIRUCEmisor), 12, 0);
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+29, 1, 1).Number = A21FEEMICdgDGISucur;
            // Original type, number and series also come from T2 through the left join, written
            // without checking their null flags.
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+30, 1, 1).Number = A495FEIDDocOriginalTipoCFE;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+31, 1, 1).Number = A497FEIDDocOriginalNro;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+32, 1, 1).Text = A496FEIDDocOriginalSerie;
            // State totals: each row's eight amounts, signed and converted, are added to exactly
            // one group chosen by its state code. NULL, blank and "PF" all feed the
            // pending-signature group. A code outside this chain is still listed in the rows above
            // but adds to no total, so the summary blocks can add up to less than the listed rows.
            if ( ( P008X2_n103FECabEstadoFactura[0] ) || ( StringUtil.StrCmp(StringUtil.RTrim( A103FECabEstadoFactura), "") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "PF") == 0 ) )
            {
               AV62pendFirmaFETOTMntNetoIvaTasaMin = (decimal)(AV62pendFirmaFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV59pendFirmaFETOTMntIVATasaMin = (decimal)(AV59pendFirmaFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV61pendFirmaFETOTMntNetoIVATasaBasica = (decimal)(AV61pendFirmaFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV58pendFirmaFETOTMntIVATasaBasica = (decimal)(AV58pendFirmaFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV60pendFirmaFETOTMntNetoIVAOtra = (decimal)(AV60pendFirmaFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV57pendFirmaFETOTMntIVAOtra = (decimal)(AV57pendFirmaFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV63pendFirmaFETOTMntNoGrv = (decimal)(AV63pendFirmaFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV64pendFirmaFETOTMntPagar = (decimal)(AV64pendFirmaFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "AE") == 0 )
            {
               // "AE" totals appear in the "Aceptados" summary row and again inside "Aceptados y
               // Observados".
               AV14aceptadosFETOTMntNetoIvaTasaMin = (decimal)(AV14aceptadosFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV11aceptadosFETOTMntIVATasaMin = (decimal)(AV11aceptadosFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV13aceptadosFETOTMntNetoIVATasaBasica = (decimal)(AV13aceptadosFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV10aceptadosFETOTMntIVATasaBasica = (decimal)(AV10aceptadosFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV12aceptadosFETOTMntNetoIVAOtra = (decimal)(AV12aceptadosFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV9aceptadosFETOTMntIVAOtra = (decimal)(AV9aceptadosFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV15aceptadosFETOTMntNoGrv = (decimal)(AV15aceptadosFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV16aceptadosFETOTMntPagar = (decimal)(AV16aceptadosFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CE") == 0 )
            {
               // "CE" totals appear in "Aceptado Observado" and inside "Aceptados y Observados".
               AV22aceptadosObsFETOTMntNetoIvaTasaMin = (decimal)(AV22aceptadosObsFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV19aceptadosObsFETOTMntIVATasaMin = (decimal)(AV19aceptadosObsFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV21aceptadosObsFETOTMntNetoIVATasaBasica = (decimal)(AV21aceptadosObsFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV18aceptadosObsFETOTMntIVATasaBasica = (decimal)(AV18aceptadosObsFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV20aceptadosObsFETOTMntNetoIVAOtra = (decimal)(AV20aceptadosObsFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV17aceptadosObsFETOTMntIVAOtra = (decimal)(AV17aceptadosObsFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV23aceptadosObsFETOTMntNoGrv = (decimal)(AV23aceptadosObsFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               // Example: two CE rows, one in pesos with a total of 100 and one at rate 40 with a
               // total of 2, leave 100 + 80 = 180 here.
               AV24aceptadosObsFETOTMntPagar = (decimal)(AV24aceptadosObsFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 )
            {
               // "CT" totals appear in "Pendiente Consulta" and inside the combined "Pendiente"
               // row.
               AV70pendienteConsultaFETOTMntNetoIvaTasaMin = (decimal)(AV70pendienteConsultaFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV67pendienteConsultaFETOTMntIVATasaMin = (decimal)(AV67pendienteConsultaFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV69pendienteConsultaFETOTMntNetoIVATasaBasica = (decimal)(AV69pendienteConsultaFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV66pendienteConsultaFETOTMntIVATasaBasica = (decimal)(AV66pendienteConsultaFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV68pendienteConsultaFETOTMntNetoIVAOtra = (decimal)(AV68pendienteConsultaFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV65pendienteConsultaFETOTMntIVAOtra = (decimal)(AV65pendienteConsultaFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV71pendienteConsultaFETOTMntNoGrv = (decimal)(AV71pendienteConsultaFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV72pendienteConsultaFETOTMntPagar = (decimal)(AV72pendienteConsultaFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 )
            {
               // "PS" totals appear in "Pendiente en sobre" and inside "Pendiente".
               AV78pendienteEnSobreFETOTMntNetoIvaTasaMin = (decimal)(AV78pendienteEnSobreFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV75pendienteEnSobreFETOTMntIVATasaMin = (decimal)(AV75pendienteEnSobreFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV77pendienteEnSobreFETOTMntNetoIVATasaBasica = (decimal)(AV77pendienteEnSobreFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV74pendienteEnSobreFETOTMntIVATasaBasica = (decimal)(AV74pendienteEnSobreFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV76pendienteEnSobreFETOTMntNetoIVAOtra = (decimal)(AV76pendienteEnSobreFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV73pendienteEnSobreFETOTMntIVAOtra = (decimal)(AV73pendienteEnSobreFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV79pendienteEnSobreFETOTMntNoGrv = (decimal)(AV79pendienteEnSobreFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV80pendienteEnSobreFETOTMntPagar = (decimal)(AV80pendienteEnSobreFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 )
            {
               // "FS" totals appear in "Pendiente Fuera de Sobre" and inside "Pendiente".
               AV86pendienteFueraSobreFETOTMntNetoIvaTasaMin = (decimal)(AV86pendienteFueraSobreFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV83pendienteFueraSobreFETOTMntIVATasaMin = (decimal)(AV83pendienteFueraSobreFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV85pendienteFueraSobreFETOTMntNetoIVATasaBasica = (decimal)(AV85pendienteFueraSobreFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV82pendienteFueraSobreFETOTMntIVATasaBasica = (decimal)(AV82pendienteFueraSobreFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV84pendienteFueraSobreFETOTMntNetoIVAOtra = (decimal)(AV84pendienteFueraSobreFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV81pendienteFueraSobreFETOTMntIVAOtra = (decimal)(AV81pendienteFueraSobreFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV87pendienteFueraSobreFETOTMntNoGrv = (decimal)(AV87pendienteFueraSobreFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV88pendienteFueraSobreFETOTMntPagar = (decimal)(AV88pendienteFueraSobreFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "BS") == 0 )
            {
               // "BS" totals appear in "Rechazado El Sobre". In the second block they are added
               // into "Pendiente", not into "Error y Rechazados".
               AV97rechazadoSobreFETOTMntNetoIvaTasaMin = (decimal)(AV97rechazadoSobreFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV94rechazadoSobreFETOTMntIVATasaMin = (decimal)(AV94rechazadoSobreFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV96rechazadoSobreFETOTMntNetoIVATasaBasica = (decimal)(AV96rechazadoSobreFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV93rechazadoSobreFETOTMntIVATasaBasica = (decimal)(AV93rechazadoSobreFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV95rechazadoSobreFETOTMntNetoIVAOtra = (decimal)(AV95rechazadoSobreFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV92rechazadoSobreFETOTMntIVAOtra = (decimal)(AV92rechazadoSobreFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV98rechazadoSobreFETOTMntNoGrv = (decimal)(AV98rechazadoSobreFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV99rechazadoSobreFETOTMntPagar = (decimal)(AV99rechazadoSobreFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "BE") == 0 )
            {
               // "BE" totals appear in "Rechazado El CFE" and inside "Error y Rechazados".
               AV110rechazadoElCFEFETOTMntNetoIvaTasaMin = (decimal)(AV110rechazadoElCFEFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV111rechazadoElCFEFETOTMntIVATasaMin = (decimal)(AV111rechazadoElCFEFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV91rechazadoElCFEFETOTMntNetoIVATasaBasica = (decimal)(AV91rechazadoElCFEFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV90rechazadoElCFEFETOTMntIVATasaBasica = (decimal)(AV90rechazadoElCFEFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV112rechazadoElCFEFETOTMntNetoIVAOtra = (decimal)(AV112rechazadoElCFEFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV113rechazadoElCFEFETOTMntIVAOtra = (decimal)(AV113rechazadoElCFEFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV114rechazadoElCFEFETOTMntNoGrv = (decimal)(AV114rechazadoElCFEFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV115rechazadoElCFEFETOTMntPagar = (decimal)(AV115rechazadoElCFEFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "ER") == 0 )
            {
               // "ER" totals appear in "Error" and inside "Error y Rechazados".
               AV34ErrorFETOTMntNetoIvaTasaMin = (decimal)(AV34ErrorFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV31ErrorFETOTMntIVATasaMin = (decimal)(AV31ErrorFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV33ErrorFETOTMntNetoIVATasaBasica = (decimal)(AV33ErrorFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV30ErrorFETOTMntIVATasaBasica = (decimal)(AV30ErrorFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV32ErrorFETOTMntNetoIVAOtra = (decimal)(AV32ErrorFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV29ErrorFETOTMntIVAOtra = (decimal)(AV29ErrorFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV35ErrorFETOTMntNoGrv = (decimal)(AV35ErrorFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV36ErrorFETOTMntPagar = (decimal)(AV36ErrorFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "SL") == 0 )
            {
               // "SL" totals appear in the "Solucionado" rows of both blocks, unchanged.
               AV106solucionadoFETOTMntNetoIvaTasaMin = (decimal)(AV106solucionadoFETOTMntNetoIvaTasaMin+A40FETOTMntNetoIvaTasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV103solucionadoFETOTMntIVATasaMin = (decimal)(AV103solucionadoFETOTMntIVATasaMin+A45FETOTMntIVATasaMin*AV56multiplicador*AV52FETOTTpoCambio);
               AV105solucionadoFETOTMntNetoIVATasaBasica = (decimal)(AV105solucionadoFETOTMntNetoIVATasaBasica+A41FETOTMntNetoIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV102solucionadoFETOTMntIVATasaBasica = (decimal)(AV102solucionadoFETOTMntIVATasaBasica+A46FETOTMntIVATasaBasica*AV56multiplicador*AV52FETOTTpoCambio);
               AV104solucionadoFETOTMntNetoIVAOtra = (decimal)(AV104solucionadoFETOTMntNetoIVAOtra+A42FETOTMntNetoIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV101solucionadoFETOTMntIVAOtra = (decimal)(AV101solucionadoFETOTMntIVAOtra+A47FETOTMntIVAOtra*AV56multiplicador*AV52FETOTTpoCambio);
               AV107solucionadoFETOTMntNoGrv = (decimal)(AV107solucionadoFETOTMntNoGrv+A36FETOTMntNoGrv*AV56multiplicador*AV52FETOTTpoCambio);
               AV108solucionadoFETOTMntPagar = (decimal)(AV108solucionadoFETOTMntPagar+A55FETOTMntPagar*AV56multiplicador*AV52FETOTTpoCambio);
            }
            // Loads the next row into the buffers. This must stay the last step of the body,
            // because the scalars above were copied from the current row.
            pr_default.readNext(0);
         }
         // The cursor is closed here, before the summaries are written. CloseOpenCursors is empty,
         // so this is the only place it is released.
         pr_default.close(0);
         // One blank row separates the data from the first summary block. With N as the last data
         // row (1 when no rows were read), the captions go in N+2, the ten state rows in N+3 to
         // N+12, the second block's captions in N+14 and its four rows in N+15 to N+18. With no
         // rows, that is rows 3, 4–13, 15 and 16–19.
         AV25CellRow = (int)(AV25CellRow+2);
         // Summary captions sit in offsets 1 to 8, and offset 0 holds each row's bold label. The
         // values are already in pesos, so these columns carry the same eight amounts as data
         // offsets 17 to 24, moved left.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Text = "Pesos - Neto IVA T.min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Pesos - IVA T. Min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Text = "Pesos - Neto IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Text = "Pesos - IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Text = "Pesos - Neto IVA otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = "Pesos - IVA Otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Text = "Pesos - No gravado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Text = "Pesos - Total";
         AV25CellRow = (int)(AV25CellRow+1);
         // Each state row writes its eight accumulators in caption order: Neto IVA T.min, IVA T.
         // Min, Neto IVA T.Bas, IVA T.Bas, Neto IVA otra tasa, IVA Otra tasa, No gravado, Total.
         // The numeric prefixes of the fields do not follow this order, so match them by name.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Aceptados";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV14aceptadosFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV11aceptadosFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV13aceptadosFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV10aceptadosFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV12aceptadosFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV9aceptadosFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV15aceptadosFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV16aceptadosFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Aceptado Observado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV22aceptadosObsFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV19aceptadosObsFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV21aceptadosObsFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV18aceptadosObsFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV20aceptadosObsFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV17aceptadosObsFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV23aceptadosObsFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV24aceptadosObsFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Pendiente Consulta";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV70pendienteConsultaFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV67pendienteConsultaFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV69pendienteConsultaFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV66pendienteConsultaFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV68pendienteConsultaFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV65pendienteConsultaFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV71pendienteConsultaFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV72pendienteConsultaFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Pendiente en sobre";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV78pendienteEnSobreFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV75pendienteEnSobreFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV77pendienteEnSobreFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV74pendienteEnSobreFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV76pendienteEnSobreFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV73pendienteEnSobreFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV79pendienteEnSobreFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV80pendienteEnSobreFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Pendiente Fuera de Sobre";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV86pendienteFueraSobreFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV83pendienteFueraSobreFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV85pendienteFueraSobreFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV82pendienteFueraSobreFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV84pendienteFueraSobreFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV81pendienteFueraSobreFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV87pendienteFueraSobreFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV88pendienteFueraSobreFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Rechazado El Sobre";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV97rechazadoSobreFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV94rechazadoSobreFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV96rechazadoSobreFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV93rechazadoSobreFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV95rechazadoSobreFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV92rechazadoSobreFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV98rechazadoSobreFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV99rechazadoSobreFETOTMntPagar);
         // The pending-signature group is listed after "Rechazado El Sobre", not in the order the
         // state chain tests it. Moving rows here shifts every later row by one.
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Pendiente de Firma";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV62pendFirmaFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV59pendFirmaFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV61pendFirmaFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV58pendFirmaFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV60pendFirmaFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV57pendFirmaFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV63pendFirmaFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV64pendFirmaFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Rechazado El CFE";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV110rechazadoElCFEFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV111rechazadoElCFEFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV91rechazadoElCFEFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV90rechazadoElCFEFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV112rechazadoElCFEFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV113rechazadoElCFEFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV114rechazadoElCFEFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV115rechazadoElCFEFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Error";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV34ErrorFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV31ErrorFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV33ErrorFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV30ErrorFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV32ErrorFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV29ErrorFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV35ErrorFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV36ErrorFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Solucionado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV106solucionadoFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV103solucionadoFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV105solucionadoFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV102solucionadoFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV104solucionadoFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV101solucionadoFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV107solucionadoFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV108solucionadoFETOTMntPagar);
         // Second block: the same captions two rows below, followed by four rows that combine the
         // state groups.
         AV25CellRow = (int)(AV25CellRow+2);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Text = "Pesos - Neto IVA T.min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Pesos - IVA T. Min";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Text = "Pesos - Neto IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Text = "Pesos - IVA T.Bas";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Text = "Pesos - Neto IVA otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = "Pesos - IVA Otra tasa";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Text = "Pesos - No gravado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Text = "Pesos - Total";
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         // AE and CE groups are added column by column.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Aceptados y Observados";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV14aceptadosFETOTMntNetoIvaTasaMin+AV22aceptadosObsFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV11aceptadosFETOTMntIVATasaMin+AV19aceptadosObsFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV13aceptadosFETOTMntNetoIVATasaBasica+AV21aceptadosObsFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV10aceptadosFETOTMntIVATasaBasica+AV18aceptadosObsFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV12aceptadosFETOTMntNetoIVAOtra+AV20aceptadosObsFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV9aceptadosFETOTMntIVAOtra+AV17aceptadosObsFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV15aceptadosFETOTMntNoGrv+AV23aceptadosObsFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV16aceptadosFETOTMntPagar+AV24aceptadosObsFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         // Sums five groups: CT, PS, FS, BS and the pending-signature group (NULL, blank or "PF").
         // For example, totals of 100, 50, 0, 20 and 0 give 170 under "Pesos - Total".
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Pendiente";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV70pendienteConsultaFETOTMntNetoIvaTasaMin+AV78pendienteEnSobreFETOTMntNetoIvaTasaMin+AV86pendienteFueraSobreFETOTMntNetoIvaTasaMin+AV97rechazadoSobreFETOTMntNetoIvaTasaMin+AV62pendFirmaFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV67pendienteConsultaFETOTMntIVATasaMin+AV75pendienteEnSobreFETOTMntIVATasaMin+AV83pendienteFueraSobreFETOTMntIVATasaMin+AV94rechazadoSobreFETOTMntIVATasaMin+AV59pendFirmaFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV69pendienteConsultaFETOTMntNetoIVATasaBasica+AV77pendienteEnSobreFETOTMntNetoIVATasaBasica+AV85pendienteFueraSobreFETOTMntNetoIVATasaBasica+AV96rechazadoSobreFETOTMntNetoIVATasaBasica+AV61pendFirmaFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV66pendienteConsultaFETOTMntIVATasaBasica+AV74pendienteEnSobreFETOTMntIVATasaBasica+AV82pendienteFueraSobreFETOTMntIVATasaBasica+AV93rechazadoSobreFETOTMntIVATasaBasica+AV58pendFirmaFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV68pendienteConsultaFETOTMntNetoIVAOtra+AV76pendienteEnSobreFETOTMntNetoIVAOtra+AV84pendienteFueraSobreFETOTMntNetoIVAOtra+AV95rechazadoSobreFETOTMntNetoIVAOtra+AV60pendFirmaFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV65pendienteConsultaFETOTMntIVAOtra+AV73pendienteEnSobreFETOTMntIVAOtra+AV81pendienteFueraSobreFETOTMntIVAOtra+AV92rechazadoSobreFETOTMntIVAOtra+AV57pendFirmaFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV71pendienteConsultaFETOTMntNoGrv+AV79pendienteEnSobreFETOTMntNoGrv+AV87pendienteFueraSobreFETOTMntNoGrv+AV98rechazadoSobreFETOTMntNoGrv+AV63pendFirmaFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV72pendienteConsultaFETOTMntPagar+AV80pendienteEnSobreFETOTMntPagar+AV88pendienteFueraSobreFETOTMntPagar+AV99rechazadoSobreFETOTMntPagar+AV64pendFirmaFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         // BE and ER groups are added column by column.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Error y Rechazados";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV110rechazadoElCFEFETOTMntNetoIvaTasaMin+AV34ErrorFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV111rechazadoElCFEFETOTMntIVATasaMin+AV31ErrorFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV91rechazadoElCFEFETOTMntNetoIVATasaBasica+AV33ErrorFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV90rechazadoElCFEFETOTMntIVATasaBasica+AV30ErrorFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV112rechazadoElCFEFETOTMntNetoIVAOtra+AV32ErrorFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV113rechazadoElCFEFETOTMntIVAOtra+AV29ErrorFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV114rechazadoElCFEFETOTMntNoGrv+AV35ErrorFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV115rechazadoElCFEFETOTMntPagar+AV36ErrorFETOTMntPagar);
         AV25CellRow = (int)(AV25CellRow+1);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         // Repeats the SL totals from the first block.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "Solucionado";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Number = (double)(AV106solucionadoFETOTMntNetoIvaTasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Number = (double)(AV103solucionadoFETOTMntIVATasaMin);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Number = (double)(AV105solucionadoFETOTMntNetoIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = (double)(AV102solucionadoFETOTMntIVATasaBasica);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Number = (double)(AV104solucionadoFETOTMntNetoIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Number = (double)(AV101solucionadoFETOTMntIVAOtra);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = (double)(AV107solucionadoFETOTMntNoGrv);
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Number = (double)(AV108solucionadoFETOTMntPagar);
         // Save writes the workbook. S11482 then checks ErrCode again, just as it did after Open.
         AV38ExcelDocument.Save();
         /* Execute user subroutine: 'ERROR.HANDLING' */
         S11482 ();
         // On a save error, S11482 has already closed the document and set the outputs, so the
         // Close below is skipped and only cleanup runs.
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         // Normal path: Close ends the document, then cleanup closes connections if this instance
         // owns its context.
         AV38ExcelDocument.Close();
         cleanup();
      }

      /// <summary>
      /// Shared error check called after Open and after Save. A nonzero ErrCode clears the file
      /// name so callers get no name, copies ErrDescription into the error output, closes the
      /// document and raises returnInSub, which the caller tests to stop. With ErrCode zero nothing
      /// changes, and returnInSub stays false because nothing else sets it.
      /// </summary>
      protected void S11482( )
      {
         if ( AV38ExcelDocument.ErrCode != 0 )
         {
            AV53Filename = "";
            AV37ErrorMessage = AV38ExcelDocument.ErrDescription;
            AV38ExcelDocument.Close();
            returnInSub = true;
         }
      }

      /// <summary>
      /// Runs on every exit from executePrivate. Connections are closed only when IsMain is true,
      /// that is, when the parameterless constructor built the context. exitApplication is called
      /// in both cases.
      /// </summary>
      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Has nothing to close, because the one cursor is closed inside executePrivate right after
      /// its loop.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Prepares per-run state: a new ExcelDocumentI, a one-element typed buffer for each cursor
      /// column and null flag, empty defaults for the string and date scalars, and the
      /// DataStoreProvider that ties the buffers to the helper class. Every entry point calls it
      /// before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         AV38ExcelDocument = new GeneXus.Office.ExcelDocumentI();
         scmdbuf = "";
         P008X2_A1EmpresaId = new long[1] ;
         // Each buffer holds a single row. getResults writes element 0, and the loop copies it out
         // before readNext replaces it.
         P008X2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P008X2_n7FEIDDocFchEmis = new bool[] {false} ;
         P008X2_A3FECabId = new long[1] ;
         P008X2_A103FECabEstadoFactura = new string[] {""} ;
         P008X2_n103FECabEstadoFactura = new bool[] {false} ;
         P008X2_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P008X2_n40FETOTMntNetoIvaTasaMin = new bool[] {false} ;
         P008X2_A45FETOTMntIVATasaMin = new decimal[1] ;
         P008X2_n45FETOTMntIVATasaMin = new bool[] {false} ;
         P008X2_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P008X2_n41FETOTMntNetoIVATasaBasica = new bool[] {false} ;
         P008X2_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P008X2_n46FETOTMntIVATasaBasica = new bool[] {false} ;
         P008X2_A42FETOTMntNetoIVAOtra = new decimal[1] ;
         P008X2_n42FETOTMntNetoIVAOtra = new bool[] {false} ;
         P008X2_A47FETOTMntIVAOtra = new decimal[1] ;
         P008X2_n47FETOTMntIVAOtra = new bool[] {false} ;
         P008X2_A36FETOTMntNoGrv = new decimal[1] ;
         P008X2_n36FETOTMntNoGrv = new bool[] {false} ;
         P008X2_A55FETOTMntPagar = new decimal[1] ;
         P008X2_n55FETOTMntPagar = new bool[] {false} ;
         P008X2_A34FETOTTpoMoneda = new string[] {""} ;
         P008X2_n34FETOTTpoMoneda = new bool[] {false} ;
         P008X2_A35FETOTTpoCambio = new decimal[1] ;
         P008X2_n35FETOTTpoCambio = new bool[] {false} ;
         P008X2_A28FERECRznSocRecep = new string[] {""} ;
         P008X2_n28FERECRznSocRecep = new bool[] {false} ;
         P008X2_A27FERECDocRecep = new string[] {""} ;
         P008X2_n27FERECDocRecep = new bool[] {false} ;
         P008X2_A15FEEMIRznSoc = new string[] {""} ;
         P008X2_n15FEEMIRznSoc = new bool[] {false} ;
         P008X2_A14FEEMIRUCEmisor = new long[1] ;
         P008X2_n14FEEMIRUCEmisor = new bool[] {false} ;
         P008X2_A21FEEMICdgDGISucur = new short[1] ;
         P008X2_n21FEEMICdgDGISucur = new bool[] {false} ;
         P008X2_A495FEIDDocOriginalTipoCFE = new short[1] ;
         P008X2_n495FEIDDocOriginalTipoCFE = new bool[] {false} ;
         P008X2_A497FEIDDocOriginalNro = new int[1] ;
         P008X2_n497FEIDDocOriginalNro = new bool[] {false} ;
         P008X2_A496FEIDDocOriginalSerie = new string[] {""} ;
         P008X2_n496FEIDDocOriginalSerie = new bool[] {false} ;
         P008X2_A6FEIDDocNro = new int[1] ;
         P008X2_n6FEIDDocNro = new bool[] {false} ;
         P008X2_A5FEIDDocSerie = new string[] {""} ;
         P008X2_n5FEIDDocSerie = new bool[] {false} ;
         P008X2_A4FEIDDocTipoCFE = new short[1] ;
         P008X2_n4FEIDDocTipoCFE = new bool[] {false} ;
         P008X2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         A7FEIDDocFchEmis = DateTime.MinValue;
         A103FECabEstadoFactura = "";
         A34FETOTTpoMoneda = "";
         A28FERECRznSocRecep = "";
         A27FERECDocRecep = "";
         A15FEEMIRznSoc = "";
         A496FEIDDocOriginalSerie = "";
         A5FEIDDocSerie = "";
         A2FEFechaAlta = DateTime.MinValue;
         GXt_dtime1 = DateTime.MinValue;
         // The order of arrays in this list is the contract with getResults: buf[i] there is the
         // i-th array here. Adding or moving a column means changing this list, getResults and the
         // SELECT list together. For example, buf[4] is P008X2_A103FECabEstadoFactura, filled from
         // SELECT column 4, FECabEstadoFactura.
         pr_default = new DataStoreProvider(context, new exportwwfacturaelectronicacontradocumentos__default(),
            new Object[][] {
                new Object[] {
               P008X2_A1EmpresaId, P008X2_A7FEIDDocFchEmis, P008X2_n7FEIDDocFchEmis, P008X2_A3FECabId, P008X2_A103FECabEstadoFactura, P008X2_n103FECabEstadoFactura, P008X2_A40FETOTMntNetoIvaTasaMin, P008X2_n40FETOTMntNetoIvaTasaMin, P008X2_A45FETOTMntIVATasaMin, P008X2_n45FETOTMntIVATasaMin,
               P008X2_A41FETOTMntNetoIVATasaBasica, P008X2_n41FETOTMntNetoIVATasaBasica, P008X2_A46FETOTMntIVATasaBasica, P008X2_n46FETOTMntIVATasaBasica, P008X2_A42FETOTMntNetoIVAOtra, P008X2_n42FETOTMntNetoIVAOtra, P008X2_A47FETOTMntIVAOtra, P008X2_n47FETOTMntIVAOtra, P008X2_A36FETOTMntNoGrv, P008X2_n36FETOTMntNoGrv,
               P008X2_A55FETOTMntPagar, P008X2_n55FETOTMntPagar, P008X2_A34FETOTTpoMoneda, P008X2_n34FETOTTpoMoneda, P008X2_A35FETOTTpoCambio, P008X2_n35FETOTTpoCambio, P008X2_A28FERECRznSocRecep, P008X2_n28FERECRznSocRecep, P008X2_A27FERECDocRecep, P008X2_n27FERECDocRecep,
               P008X2_A15FEEMIRznSoc, P008X2_n15FEEMIRznSoc, P008X2_A14FEEMIRUCEmisor, P008X2_n14FEEMIRUCEmisor, P008X2_A21FEEMICdgDGISucur, P008X2_n21FEEMICdgDGISucur, P008X2_A495FEIDDocOriginalTipoCFE, P008X2_n495FEIDDocOriginalTipoCFE, P008X2_A497FEIDDocOriginalNro, P008X2_n497FEIDDocOriginalNro,
               P008X2_A496FEIDDocOriginalSerie, P008X2_n496FEIDDocOriginalSerie, P008X2_A6FEIDDocNro, P008X2_n6FEIDDocNro, P008X2_A5FEIDDocSerie, P008X2_n5FEIDDocSerie, P008X2_A4FEIDDocTipoCFE, P008X2_n4FEIDDocTipoCFE, P008X2_A2FEFechaAlta
               }
            }
         );
         // The context's error code starts at zero for this run.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Row scalars copied from the buffers on each loop pass. Each A-prefixed field holds a
      /// column value, and its n-prefixed partner says whether that value was NULL.
      /// </summary>
      private short A21FEEMICdgDGISucur ;
      private short A495FEIDDocOriginalTipoCFE ;
      private int A497FEIDDocOriginalNro ;
      private short A4FEIDDocTipoCFE ;
      /// <summary>
      /// Sign factor for the current row: -1 for type codes 102, 112, 202 and 212, otherwise 1.
      /// Multiplying it by a decimal amount yields a decimal, so the product is exact.
      /// </summary>
      private short AV56multiplicador ;
      /// <summary>
      /// Random number that becomes the file name suffix, after scaling by 10000 and truncating.
      /// </summary>
      private int AV89Random ;
      /// <summary>
      /// Current 1-based sheet row. Every block after the header advances it before writing.
      /// </summary>
      private int AV25CellRow ;
      /// <summary>
      /// Column for offset 0, set to 1 at the start of executePrivate.
      /// </summary>
      private int AV54FirstColumn ;
      private int A6FEIDDocNro ;
      private long A1EmpresaId ;
      private long A3FECabId ;
      private long A14FEEMIRUCEmisor ;
      private decimal A40FETOTMntNetoIvaTasaMin ;
      private decimal A45FETOTMntIVATasaMin ;
      private decimal A41FETOTMntNetoIVATasaBasica ;
      private decimal A46FETOTMntIVATasaBasica ;
      private decimal A42FETOTMntNetoIVAOtra ;
      private decimal A47FETOTMntIVAOtra ;
      private decimal A36FETOTMntNoGrv ;
      private decimal A55FETOTMntPagar ;
      /// <summary>
      /// Exchange rate as stored for the row. It may be zero or flagged NULL.
      /// </summary>
      private decimal A35FETOTTpoCambio ;
      /// <summary>
      /// Effective factor for the current row: 1 for a NULL rate, a zero rate or "UYU", otherwise
      /// the stored rate. It is recomputed on every pass.
      /// </summary>
      private decimal AV52FETOTTpoCambio ;
      /// <summary>
      /// Per-state running totals in pesos, eight per state, added in the loop and written in the
      /// summaries. They rely on the default zero of new fields.
      /// </summary>
      private decimal AV62pendFirmaFETOTMntNetoIvaTasaMin ;
      private decimal AV59pendFirmaFETOTMntIVATasaMin ;
      private decimal AV61pendFirmaFETOTMntNetoIVATasaBasica ;
      private decimal AV58pendFirmaFETOTMntIVATasaBasica ;
      private decimal AV60pendFirmaFETOTMntNetoIVAOtra ;
      private decimal AV57pendFirmaFETOTMntIVAOtra ;
      private decimal AV63pendFirmaFETOTMntNoGrv ;
      private decimal AV64pendFirmaFETOTMntPagar ;
      private decimal AV14aceptadosFETOTMntNetoIvaTasaMin ;
      private decimal AV11aceptadosFETOTMntIVATasaMin ;
      private decimal AV13aceptadosFETOTMntNetoIVATasaBasica ;
      private decimal AV10aceptadosFETOTMntIVATasaBasica ;
      private decimal AV12aceptadosFETOTMntNetoIVAOtra ;
      private decimal AV9aceptadosFETOTMntIVAOtra ;
      private decimal AV15aceptadosFETOTMntNoGrv ;
      private decimal AV16aceptadosFETOTMntPagar ;
      private decimal AV22aceptadosObsFETOTMntNetoIvaTasaMin ;
      private decimal AV19aceptadosObsFETOTMntIVATasaMin ;
      private decimal AV21aceptadosObsFETOTMntNetoIVATasaBasica ;
      private decimal AV18aceptadosObsFETOTMntIVATasaBasica ;
      private decimal AV20aceptadosObsFETOTMntNetoIVAOtra ;
      private decimal AV17aceptadosObsFETOTMntIVAOtra ;
      private decimal AV23aceptadosObsFETOTMntNoGrv ;
      private decimal AV24aceptadosObsFETOTMntPagar ;
      private decimal AV70pendienteConsultaFETOTMntNetoIvaTasaMin ;
      private decimal AV67pendienteConsultaFETOTMntIVATasaMin ;
      private decimal AV69pendienteConsultaFETOTMntNetoIVATasaBasica ;
      private decimal AV66pendienteConsultaFETOTMntIVATasaBasica ;
      private decimal AV68pendienteConsultaFETOTMntNetoIVAOtra ;
      private decimal AV65pendienteConsultaFETOTMntIVAOtra ;
      private decimal AV71pendienteConsultaFETOTMntNoGrv ;
      private decimal AV72pendienteConsultaFETOTMntPagar ;
      private decimal AV78pendienteEnSobreFETOTMntNetoIvaTasaMin ;
      private decimal AV75pendienteEnSobreFETOTMntIVATasaMin ;
      private decimal AV77pendienteEnSobreFETOTMntNetoIVATasaBasica ;
      private decimal AV74pendienteEnSobreFETOTMntIVATasaBasica ;
      private decimal AV76pendienteEnSobreFETOTMntNetoIVAOtra ;
      private decimal AV73pendienteEnSobreFETOTMntIVAOtra ;
      private decimal AV79pendienteEnSobreFETOTMntNoGrv ;
      private decimal AV80pendienteEnSobreFETOTMntPagar ;
      private decimal AV86pendienteFueraSobreFETOTMntNetoIvaTasaMin ;
      private decimal AV83pendienteFueraSobreFETOTMntIVATasaMin ;
      private decimal AV85pendienteFueraSobreFETOTMntNetoIVATasaBasica ;
      private decimal AV82pendienteFueraSobreFETOTMntIVATasaBasica ;
      private decimal AV84pendienteFueraSobreFETOTMntNetoIVAOtra ;
      private decimal AV81pendienteFueraSobreFETOTMntIVAOtra ;
      private decimal AV87pendienteFueraSobreFETOTMntNoGrv ;
      private decimal AV88pendienteFueraSobreFETOTMntPagar ;
      private decimal AV97rechazadoSobreFETOTMntNetoIvaTasaMin ;
      private decimal AV94rechazadoSobreFETOTMntIVATasaMin ;
      private decimal AV96rechazadoSobreFETOTMntNetoIVATasaBasica ;
      private decimal AV93rechazadoSobreFETOTMntIVATasaBasica ;
      private decimal AV95rechazadoSobreFETOTMntNetoIVAOtra ;
      private decimal AV92rechazadoSobreFETOTMntIVAOtra ;
      private decimal AV98rechazadoSobreFETOTMntNoGrv ;
      private decimal AV99rechazadoSobreFETOTMntPagar ;
      private decimal AV110rechazadoElCFEFETOTMntNetoIvaTasaMin ;
      private decimal AV111rechazadoElCFEFETOTMntIVATasaMin ;
      private decimal AV91rechazadoElCFEFETOTMntNetoIVATasaBasica ;
      private decimal AV90rechazadoElCFEFETOTMntIVATasaBasica ;
      private decimal AV112rechazadoElCFEFETOTMntNetoIVAOtra ;
      private decimal AV113rechazadoElCFEFETOTMntIVAOtra ;
      private decimal AV114rechazadoElCFEFETOTMntNoGrv ;
      private decimal AV115rechazadoElCFEFETOTMntPagar ;
      private decimal AV34ErrorFETOTMntNetoIvaTasaMin ;
      private decimal AV31ErrorFETOTMntIVATasaMin ;
      private decimal AV33ErrorFETOTMntNetoIVATasaBasica ;
      private decimal AV30ErrorFETOTMntIVATasaBasica ;
      private decimal AV32ErrorFETOTMntNetoIVAOtra ;
      private decimal AV29ErrorFETOTMntIVAOtra ;
      private decimal AV35ErrorFETOTMntNoGrv ;
      private decimal AV36ErrorFETOTMntPagar ;
      private decimal AV106solucionadoFETOTMntNetoIvaTasaMin ;
      private decimal AV103solucionadoFETOTMntIVATasaMin ;
      private decimal AV105solucionadoFETOTMntNetoIVATasaBasica ;
      private decimal AV102solucionadoFETOTMntIVATasaBasica ;
      private decimal AV104solucionadoFETOTMntNetoIVAOtra ;
      private decimal AV101solucionadoFETOTMntIVAOtra ;
      private decimal AV107solucionadoFETOTMntNoGrv ;
      private decimal AV108solucionadoFETOTMntPagar ;
      private string scmdbuf ;
      private string A103FECabEstadoFactura ;
      /// <summary>
      /// Emission date with its time removed, held only long enough to assign it to the date cell.
      /// </summary>
      private DateTime GXt_dtime1 ;
      /// <summary>
      /// Inclusive lower bound of FEFechaAlta. It is passed as the first cursor parameter, before
      /// the upper bound on the next line.
      /// </summary>
      private DateTime AV45FEFechaAltaIni ;
      private DateTime AV44FEFechaAltafin ;
      private DateTime A7FEIDDocFchEmis ;
      private DateTime A2FEFechaAlta ;
      /// <summary>
      /// Set only by S11482 when the document reports an error. It tells executePrivate to clean up
      /// and stop.
      /// </summary>
      private bool returnInSub ;
      private bool n7FEIDDocFchEmis ;
      private bool n103FECabEstadoFactura ;
      private bool n40FETOTMntNetoIvaTasaMin ;
      private bool n45FETOTMntIVATasaMin ;
      private bool n41FETOTMntNetoIVATasaBasica ;
      private bool n46FETOTMntIVATasaBasica ;
      private bool n42FETOTMntNetoIVAOtra ;
      private bool n47FETOTMntIVAOtra ;
      private bool n36FETOTMntNoGrv ;
      private bool n55FETOTMntPagar ;
      private bool n34FETOTTpoMoneda ;
      private bool n35FETOTTpoCambio ;
      private bool n28FERECRznSocRecep ;
      private bool n27FERECDocRecep ;
      private bool n15FEEMIRznSoc ;
      private bool n14FEEMIRUCEmisor ;
      private bool n21FEEMICdgDGISucur ;
      private bool n495FEIDDocOriginalTipoCFE ;
      private bool n497FEIDDocOriginalNro ;
      private bool n496FEIDDocOriginalSerie ;
      private bool n6FEIDDocNro ;
      private bool n5FEIDDocSerie ;
      private bool n4FEIDDocTipoCFE ;
      private string AV37ErrorMessage ;
      private string AV53Filename ;
      private string A34FETOTTpoMoneda ;
      private string A28FERECRznSocRecep ;
      private string A27FERECDocRecep ;
      private string A15FEEMIRznSoc ;
      private string A496FEIDDocOriginalSerie ;
      private string A5FEIDDocSerie ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs cursor 0 through the helper class and fills the P008X2 buffers on execute and on each
      /// readNext.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers shared with getResults by position in the list built in initialize.
      /// </summary>
      private long[] P008X2_A1EmpresaId ;
      private DateTime[] P008X2_A7FEIDDocFchEmis ;
      private bool[] P008X2_n7FEIDDocFchEmis ;
      private long[] P008X2_A3FECabId ;
      private string[] P008X2_A103FECabEstadoFactura ;
      private bool[] P008X2_n103FECabEstadoFactura ;
      private decimal[] P008X2_A40FETOTMntNetoIvaTasaMin ;
      private bool[] P008X2_n40FETOTMntNetoIvaTasaMin ;
      private decimal[] P008X2_A45FETOTMntIVATasaMin ;
      private bool[] P008X2_n45FETOTMntIVATasaMin ;
      private decimal[] P008X2_A41FETOTMntNetoIVATasaBasica ;
      private bool[] P008X2_n41FETOTMntNetoIVATasaBasica ;
      private decimal[] P008X2_A46FETOTMntIVATasaBasica ;
      private bool[] P008X2_n46FETOTMntIVATasaBasica ;
      private decimal[] P008X2_A42FETOTMntNetoIVAOtra ;
      private bool[] P008X2_n42FETOTMntNetoIVAOtra ;
      private decimal[] P008X2_A47FETOTMntIVAOtra ;
      private bool[] P008X2_n47FETOTMntIVAOtra ;
      private decimal[] P008X2_A36FETOTMntNoGrv ;
      private bool[] P008X2_n36FETOTMntNoGrv ;
      private decimal[] P008X2_A55FETOTMntPagar ;
      private bool[] P008X2_n55FETOTMntPagar ;
      private string[] P008X2_A34FETOTTpoMoneda ;
      private bool[] P008X2_n34FETOTTpoMoneda ;
      private decimal[] P008X2_A35FETOTTpoCambio ;
      private bool[] P008X2_n35FETOTTpoCambio ;
      private string[] P008X2_A28FERECRznSocRecep ;
      private bool[] P008X2_n28FERECRznSocRecep ;
      private string[] P008X2_A27FERECDocRecep ;
      private bool[] P008X2_n27FERECDocRecep ;
      private string[] P008X2_A15FEEMIRznSoc ;
      private bool[] P008X2_n15FEEMIRznSoc ;
      private long[] P008X2_A14FEEMIRUCEmisor ;
      private bool[] P008X2_n14FEEMIRUCEmisor ;
      private short[] P008X2_A21FEEMICdgDGISucur ;
      private bool[] P008X2_n21FEEMICdgDGISucur ;
      private short[] P008X2_A495FEIDDocOriginalTipoCFE ;
      private bool[] P008X2_n495FEIDDocOriginalTipoCFE ;
      private int[] P008X2_A497FEIDDocOriginalNro ;
      private bool[] P008X2_n497FEIDDocOriginalNro ;
      private string[] P008X2_A496FEIDDocOriginalSerie ;
      private bool[] P008X2_n496FEIDDocOriginalSerie ;
      private int[] P008X2_A6FEIDDocNro ;
      private bool[] P008X2_n6FEIDDocNro ;
      private string[] P008X2_A5FEIDDocSerie ;
      private bool[] P008X2_n5FEIDDocSerie ;
      private short[] P008X2_A4FEIDDocTipoCFE ;
      private bool[] P008X2_n4FEIDDocTipoCFE ;
      private DateTime[] P008X2_A2FEFechaAlta ;
      private string aP2_Filename ;
      private string aP3_ErrorMessage ;
      /// <summary>
      /// Workbook for the run. It is created in initialize and opened, filled, saved and closed in
      /// executePrivate, or closed by S11482 on error.
      /// </summary>
      private GeneXus.Office.ExcelDocumentI AV38ExcelDocument ;
   }

   /// <summary>
   /// Database helper for this procedure. It defines cursor P008X2, binds its two parameters and
   /// unpacks each fetched row into the buffers supplied by the DataStoreProvider.
   /// </summary>
   public class exportwwfacturaelectronicacontradocumentos__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Defines the single cursor. It reads FACabC and left-joins FAIdDocC on document number,
      /// series and type. Both tables carry NOLOCK hints, so the read takes no shared locks. The
      /// WHERE keeps FEFechaAlta between the two parameters, both ends included, and the rows are
      /// ordered by FEIDDocFchEmis descending.
      /// </summary>
      public ICursor[] getCursors( )
      {
         return new Cursor[] {
          new ForEachCursor("P008X2", "SELECT T1.[EmpresaId], T1.[FEIDDocFchEmis], T1.[FECabId], T1.[FECabEstadoFactura], T1.[FETOTMntNetoIvaTasaMin], T1.[FETOTMntIVATasaMin], T1.[FETOTMntNetoIVATasaBasica], T1.[FETOTMntIVATasaBasica], T1.[FETOTMntNetoIVAOtra], T1.[FETOTMntIVAOtra], T1.[FETOTMntNoGrv], T1.[FETOTMntPagar], T1.[FETOTTpoMoneda], T1.[FETOTTpoCambio], T1.[FERECRznSocRecep], T1.[FERECDocRecep], T1.[FEEMIRznSoc], T1.[FEEMIRUCEmisor], T1.[FEEMICdgDGISucur], T2.[FEIDDocOriginalTipoCFE], T2.[FEIDDocOriginalNro], T2.[FEIDDocOriginalSerie], T2.[FEIDDocNro], T2.[FEIDDocSerie], T2.[FEIDDocTipoCFE], T1.[FEFechaAlta] FROM ([FACabC] T1 WITH (NOLOCK) LEFT JOIN [FAIdDocC] T2 WITH (NOLOCK) ON T2.[FEIDDocNro] = T1.[FEIdDocNro] AND T2.[FEIDDocSerie] = T1.[FEIdDocSerie] AND T2.[FEIDDocTipoCFE] = T1.[FEIdDocTipoCFE]) WHERE (T1.[FEFechaAlta] >= @AV45FEFechaAltaIni and T1.[FEFechaAlta] <= @AV44FEFechaAltafin) ORDER BY T1.[FEIDDocFchEmis] DESC", true, GxErrorMask.GX_NOMASK, false, this,0,true )
             };
      }

      /// <summary>
      /// Copies the current row into the buffers by position. buf[0], buf[3] and buf[48] take
      /// columns 1, 3 and 26 with no null flag. buf[1] and buf[2] take column 2 and its flag. From
      /// buf[4] on, value buf[2k] takes column k+2 and flag buf[2k+1] takes its wasNull; for
      /// example, buf[24] takes column 14, the exchange rate.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Only cursor 0 exists. Any other index leaves the buffers untouched.
         switch ( cursor )
         {
               // getString's second argument is the length read: 20 for the state, 3 for the
               // currency, 120 for the two names, 20 for the receiver document and 2 for both
               // series.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((long[]) buf[3])[0] = rslt.getLong(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 20);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((decimal[]) buf[6])[0] = rslt.getDecimal(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  ((decimal[]) buf[8])[0] = rslt.getDecimal(6);
                  ((bool[]) buf[9])[0] = rslt.wasNull(6);
                  ((decimal[]) buf[10])[0] = rslt.getDecimal(7);
                  ((bool[]) buf[11])[0] = rslt.wasNull(7);
                  ((decimal[]) buf[12])[0] = rslt.getDecimal(8);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((decimal[]) buf[14])[0] = rslt.getDecimal(9);
                  ((bool[]) buf[15])[0] = rslt.wasNull(9);
                  ((decimal[]) buf[16])[0] = rslt.getDecimal(10);
                  ((bool[]) buf[17])[0] = rslt.wasNull(10);
                  ((decimal[]) buf[18])[0] = rslt.getDecimal(11);
                  ((bool[]) buf[19])[0] = rslt.wasNull(11);
                  ((decimal[]) buf[20])[0] = rslt.getDecimal(12);
                  ((bool[]) buf[21])[0] = rslt.wasNull(12);
                  ((string[]) buf[22])[0] = rslt.getString(13, 3);
                  ((bool[]) buf[23])[0] = rslt.wasNull(13);
                  ((decimal[]) buf[24])[0] = rslt.getDecimal(14);
                  ((bool[]) buf[25])[0] = rslt.wasNull(14);
                  ((string[]) buf[26])[0] = rslt.getString(15, 120);
                  ((bool[]) buf[27])[0] = rslt.wasNull(15);
                  ((string[]) buf[28])[0] = rslt.getString(16, 20);
                  ((bool[]) buf[29])[0] = rslt.wasNull(16);
                  ((string[]) buf[30])[0] = rslt.getString(17, 120);
                  ((bool[]) buf[31])[0] = rslt.wasNull(17);
                  ((long[]) buf[32])[0] = rslt.getLong(18);
                  ((bool[]) buf[33])[0] = rslt.wasNull(18);
                  ((short[]) buf[34])[0] = rslt.getShort(19);
                  ((bool[]) buf[35])[0] = rslt.wasNull(19);
                  ((short[]) buf[36])[0] = rslt.getShort(20);
                  ((bool[]) buf[37])[0] = rslt.wasNull(20);
                  ((int[]) buf[38])[0] = rslt.getInt(21);
                  ((bool[]) buf[39])[0] = rslt.wasNull(21);
                  ((string[]) buf[40])[0] = rslt.getString(22, 2);
                  ((bool[]) buf[41])[0] = rslt.wasNull(22);
                  ((int[]) buf[42])[0] = rslt.getInt(23);
                  ((bool[]) buf[43])[0] = rslt.wasNull(23);
                  ((string[]) buf[44])[0] = rslt.getString(24, 2);
                  ((bool[]) buf[45])[0] = rslt.wasNull(24);
                  ((short[]) buf[46])[0] = rslt.getShort(25);
                  ((bool[]) buf[47])[0] = rslt.wasNull(25);
                  ((DateTime[]) buf[48])[0] = rslt.getGXDate(26);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Only cursor 0 takes parameters. Any other index binds nothing.
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (DateTime)parms[0]);
                  stmt.SetParameter(2, (DateTime)parms[1]);
                  return;
         }
      }
   }

}
