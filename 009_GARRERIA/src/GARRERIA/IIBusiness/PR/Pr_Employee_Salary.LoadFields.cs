/*
 * Builds the column list that a Pr_Employee_Salary object works from. LoadFields overrides the
 * ObjectBase hook and starts an empty FieldCollection. It then asks the FieldManager reached
 * through GARRERIAMain for one FieldInfo per column of the object's TableName, passing each
 * column's DbType and a boolean flag. A fixed run of 109 named columns goes in first, in source
 * order, and every name in ARR_LIST_COLUMN_TMP is then appended as a Decimal column. The method
 * ends by setting ExcludedFieldList to a single fixed string, and every lookup reads GARRERIAMain
 * and TableName, so both must be in place before it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.PR {
    public partial class Pr_Employee_Salary : ObjectBase  {
        /// <summary>
        /// Overrides the ObjectBase member, so a call to LoadFields through an ObjectBase reference
        /// runs this body for a Pr_Employee_Salary. It takes no arguments and returns nothing. Its
        /// whole effect is on the two members it assigns, FieldCollection and ExcludedFieldList. If
        /// GARRERIAMain or its FieldManager is null, the first lookup throws a
        /// NullReferenceException after the new empty list has already been assigned.
        /// </summary>
        public override void LoadFields() {
            // A fresh list replaces whatever FieldCollection held before. Calling LoadFields again
            // therefore rebuilds the same entries from scratch instead of appending a second copy
            // of each column. Any code still holding a reference to the previous list keeps that
            // previous list, not the new one.
            this.FieldCollection = new List<FieldInfo>();
                // This first entry is the only call in the method that passes true as the last
                // argument, and the only Guid column; every later call passes false. Entries are
                // appended in order, so this column sits at index 0 of FieldCollection, and moving
                // it would shift the index of every column after it.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A9910F3A11A3B93951243F1EBDFACEC3B218B1", DbType.Guid, true));
                // Each call states the column's DbType explicitly next to its name rather than
                // leaving it to the lookup. NOTE is passed as Int16, one of five Int16 columns in
                // the fixed list.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.Int16, false));
                // First of the 22 columns the fixed list passes as DbType.String. They appear in
                // several runs spread through the list, interrupted by columns of other types.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F2A5C8BC9BA563C136EFD99F73C5057C2D0414", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BDC2BE8F66B172E2307F5C539523A62CD7B994", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CD9748C9EDCAD07BBF8D90B291DEAB5EC95544", DbType.String, false));
                // IPADDRESS, DEVICEID and LCACTION keep readable names. Like the hex-named columns
                // around them, they are passed as String with the false flag.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IPADDRESS", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEVICEID", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LCACTION", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BCA890D09281703CEB252041F1FF5C60ED52", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A38EA01F0574836BD8B8970CD068A7E75F23BF", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D4BB75A88AA51E0D4D3A007E1E2FDFCB318EFC", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DBA90B1D233A2A6171BC7B0159720C49B14494", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A86D673BA05348A38F08AE626F46E1BA295BCE", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A51D5A5C8B3D82872C5FC67E5473B0EEB5F92E", DbType.String, false));
                // First two of six Date columns in the fixed list; the other four appear near its
                // end, mixed in among string and integer columns.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D48211AB9159C1FFF4F60ED0B18B819AE1492E", DbType.Date, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F363C0E21B025F5CC2402C4EB401171FB76F85", DbType.Date, false));
                // Two of the seven Int32 columns in the fixed list. One more sits inside the long
                // Decimal run, and the remaining four follow it.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFEAB84B681C148B2CFAAE7A9E1AFC63A4F890", DbType.Int32, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F89E23492D6C036BBDC25BB9D5BC47CB32CD9E", DbType.Int32, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FE8E5E85778A7A5EE911A4212568960DF727D2", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DA713C0898EC58313CC88F81094E6D5BD755C1", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F592DF9B370A93BAFD0BB96C8B5E2F69526E0A", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AF114B158C4A78D08EA5CE5BB7CFD4CC392E88", DbType.String, false));
                // Three consecutive Int16 columns close this mixed stretch, just before the long
                // run of Decimal columns begins.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C035E7BF287F35FAD666FCC216FF8B076FC8D5", DbType.Int16, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C2B50AEADD580BE47A8D1C00568ACC7D65DD9B", DbType.Int16, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F40928C69CE232E46E890C6D8AD9DFD1F2F8C5", DbType.Int16, false));
                // Sixty-five consecutive Decimal columns start here and run until a single Int32
                // column breaks them. With the three Decimal columns after that break, the fixed
                // list holds 68 Decimal columns before the loop adds more of the same type.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FC40B2FBE00653ABA0008F0E77E565D1B5BF50", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F42A049B454D59A565ED572840BEE58E698B5E", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A95AC1744E91D0088DC4D2AE74FC718882775E", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C0D56ECF479116BFC2AE0D243B0B0BEEA10C6B" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CAA3C5F46528E7E287F06ADF65C817B8B95FF5" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D0BDDD90FC7A01C1101A1101B9B695997E0160" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D1A88C41F801719B08F5D0C1C1E4CA1133C310" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C9114535AB308C8E2B75BBFA8D623AA72BE23F" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B99923EE3B05E02AD0E09170A92549B164AE93" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E095344B88E8CFD5BE3455640BBA76488DCA7C" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F63F32A2E6C655300B11AA1817FCC47933F936" , DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F1V86B657D1409D41F58986025535F6E4F6E08F", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AD988411ADF89F0D65A0EC523C171C14BDFE742", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DA96CAF58A7835D80DE2C75B8C58E62922F5C7B", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BF00D1407D67DE774B668B55EA3953B32FDFBC7", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AC6197A9F4858FBA2418C48A4DC8CE3CC8D84BC", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E76E18BAEA44215184004A270C9FE3FF71C4FF3", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B2FC7E4323CADB45B1F627E13BA680B84D2864A", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D8E382D0D9F90275359BCF6813C28FA663642C4", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B9A3145061B8EF35AC924C75358690F35C4B4FC", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D0F5B6393B2919BCB7535F6F2F042EFFAD34CD2", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D6E0D1B14BB2B7CD28CE73CF76DFF83A559EA24", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BF7418CBBD6F9CD51629A6AC7046898023FA820", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C8235CD4F54927271FDFD20C7550479E2167DC7", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E4F5AC0ED02D5A725EA80F048166B30B9862216", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D914C36A3C26CA16FE23E2A18B44B5D0664BD6C", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F062B41E45FE45E27754085C1E74249C0CEB292", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F06AB6F00D618F918F2729A2BD6D81837A59D8F", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EA4317D2611B0ECE7FF64E42DD4D55B958740AA", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BF4AF4EAF99D412A4A77CF17FF707ACF03409D3", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F602984DC9FD61B9CB7F33D8F13D4DF30E4996E", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C4B45303204339D790828968B150F9DFA48FB8F", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E0C1528FF177FEFAF64E1B14095E650AB174C37", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AE046AC9C279E1E45F285F5A60FCA9C57FA9981", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C88C5CC1FB9E42FFFA221B945B7B4D958103FCC", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AE67DF706F1473947205006D22F662C3D23FB88", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CE58E108ED3852F4A591CB4A2990FDE9F7BB5C9", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F0C59A1AC4B26093B45BCD3039B31F966179AB2", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B95C1B5D6B6756B9855F5DA8DCE6F32B7D44008", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A6A2AEE700CF40802B73986E2A09C5A8E51A171", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DE5AC0A63CFE16FCB3AA6FEC8DD739A2FACFBD5", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A1D7A61FEC65A822AD26A8B8F1B4694F7EAE494", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A84BFC8DCB558EE49C843E2B61B885C3059EA11", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BF53651885C3F232B48424C2ED801535B56B17C", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C0A758B5771BC9710C7EDB564C27F30B7C36A50", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AD772FE493978A9843464B0DC10A2F0952ACD55", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BD76D3FD3AC8AF54176C41C5A1918FC773D2446", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E514E81629CA6ABC173046546A437EF9DC3FF2D", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A495D06B891D5F7B8D30F88C974AD0248269574", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C47910608A418C071843B3D95AF88555922C573", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F65B10F29394AD6BD6D3A35E01E7B44F340CD04", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C8E8B87CC388D9EA2FB28C8FAF8141D1E920393", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C3D902D1E298ED58A4CADB979F2274C016AFEA0", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E11F53B2E61D339C589A7ADA386552B29BC9644", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BE311B5F9465E33F658ACA17F63CBE73E589872", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C862CEC46A03132F480E4A35975C91C158283AC", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EF92EF3A952E55653FE71E3F5666B42536E8A57", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AA4D0BCD73C694B0A5811E82C4E50DD364059E3", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E6D3FEE627DF5360438063167965C5A96617338", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B5CC637ADC4231EEEFA7E443DEFE334C70F743E", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C08E4E8A949B7C10D09DC31B860852C8207E969", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B59208665F430E1DE876EEAB7E061B81359926", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DC2AB239DD90C59223D367C5F89B598D1395B6", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C8993A32190F40D2B62B9966FB1BFDB26748A6F", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A5C53EE996A8CCAB9F9C40196A4298B1F11FC37", DbType.Decimal, false));
                // A lone Int32 entry inside the Decimal run. Only its position in the calls sets
                // where it lands in FieldCollection, so reordering these lines changes the index
                // of every later column.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D1549CB58ACB404A96A2ACE57E0DB37987AC419", DbType.Int32, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A6E8C227B53C17C362F70962F5BA4B140ED6D17", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A97AC55F571B43633C9E3FBCEF063912CB81B5C", DbType.Decimal, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E51DD1C5CF2D17139E3C775863D20C511544B21", DbType.Decimal, false));
                // The fixed list turns mixed again from here. Date, Int32, String and Int16
                // columns follow one another in exactly the order written.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FCEDB0A6A276E283F3A8B0B9F62975CA2D02B72", DbType.Date, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C30BAB290F2212AB13B0C329147F28E99FC8A7C", DbType.Int32, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A53C6AD5C437F43C571D1BC19579B8BE426EB8C", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EF04CB2B6BA3DF8F7B4F8E372DFFBEB76F3109B", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D7BFF32BE76EDC92FCD5C0E9FB72B7209F8DDD0", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "F940661A3BF52531ED91B2E3011A97B0A15F54C", DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B1B19275454EC3837C3C01457899362E9FEC2C0", DbType.Int16, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E7FCC1FFE9E8BFF2E1A6A0275522CD550879F4D", DbType.Int32, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A420BC386D3C138B8403FDDCC64A54B186E75E7", DbType.Int32, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E53E8CD7FCE7E9F4C2B6F894A61488B05F2505B", DbType.Int32, false));
                // Date and String columns alternate here. The last two fixed entries are Date
                // columns, so index 108 (counting from 0), the final fixed position, holds a Date
                // column.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B0F8F979C87D47ECA7BDF7519E7102D2D1204P" , DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CCAEC0F9B4FDDEF14D044B53F9D77C73E31DBC1" , DbType.Date, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A9248ADD5843CDD4FBE605FA4A998423D20C359" , DbType.String, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "B0BD12B2FFE8F0F0022CCF1318E1B73BEE8A685" , DbType.Date, false));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BC71B35A68102CD8236A18106672AB02B1B783" , DbType.Date, false));
                // Appends one column per element of ARR_LIST_COLUMN_TMP after all 109 fixed
                // columns, so the first array element lands at index 109 of FieldCollection. An
                // empty array adds nothing. A null array throws a NullReferenceException on
                // Length, leaving the fixed columns in the list and ExcludedFieldList unassigned
                // by this call. Example: a three-element array gives FieldCollection 112 entries,
                // with indices 109 to 111 holding the array's names in array order.
                for(int i=0;i< ARR_LIST_COLUMN_TMP.Length ;i++){
                    // Every name from the array is registered with the same DbType.Decimal and the
                    // false flag. This differs from the fixed list, where each column carries its
                    // own type. The array element itself is passed to GetFieldInfo as the column
                    // name, unchanged.
                    this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, ARR_LIST_COLUMN_TMP[i] , DbType.Decimal, false));
                }
                // Assigned last, after FieldCollection is complete, and always to the same literal
                // whatever the array holds. It is one string, not a list, so code that reads
                // ExcludedFieldList receives this whole value at once. If the loop above throws,
                // this line never runs and ExcludedFieldList keeps whatever value it had before.
                this.ExcludedFieldList = "S29213B72810A752D43219A00E9TMP5ED12DF4CDF76AE960666C2CC9C939D6B16CAAA";
            }
        }
}
