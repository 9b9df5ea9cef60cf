/*
 * Serializes one record of the chosen save table and appends it to that table's file stream, which
 * must already be open and indexed by the table's enum value. GameGridData rows are built field by
 * field in the shared theBytes buffer, advanced by byteIdx, and closed with an end-of-record byte.
 * Every other table that has a case becomes one pipe-separated ASCII text line ending in
 * Environment.NewLine. Each case makes one Write call. If that call throws, the same details go to
 * the build-tag logger, the stats server and the local log, and execution carries on. The cases
 * grouped at the end, and any other enum value, write nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using UnityEngine;
using static Consts;

// class to test transaction based interface to FileStreams Database.
public partial class DataStoreDB : MonoBehaviour {
	/// <summary>
	/// Appends one record for table to its stream and returns nothing, so the caller never learns
	/// whether the write happened: failures are only reported. data must be the DataFields class
	/// that matches table. If it is not, the `as` cast in the case gives null, and the first member
	/// read throws a NullReferenceException outside any try, which reaches the caller. Each call
	/// adds exactly one row, so writing a whole table means calling this once per record in the
	/// order the reader expects.
	/// </summary>
	public void TableWriteData( DB_INFO.Tables table, object data ) {
		// Each case builds the row for one table, writes it, and then either breaks or jumps to
		// the shared empty FixtureData case. Only GameGridData uses the binary buffer; the text
		// cases build a fresh byte array each time.
		switch( table ) {
		case DB_INFO.Tables.GameGridData:
			// A wrong data type gives null here, and the first AddField then throws a
			// NullReferenceException before anything is written for this row.
			DataFields.GameGridData gdata = data as DataFields.GameGridData;

			// byteIdx is shared state for the theBytes buffer. Resetting it starts each grid
			// record at offset zero. Without the reset, the new fields would land after the
			// previous record's bytes, and the Write below would send both records again.
			byteIdx = 0;
			// Each AddField stores one value at byteIdx and moves byteIdx forward, so after the
			// last call byteIdx equals the record length used by Write. The order of these calls
			// is the on-disk layout. Moving, adding or removing one shifts every later field for
			// any reader that decodes by position.
			AddField( gdata.BlockPosX );
			AddField( gdata.BlockPosY );
			AddField( gdata.BlockID );
			AddField( gdata.SpriteFaceID );
			AddField( gdata.SpriteEdgeTopID );
			AddField( gdata.SpriteEdgeBtmID );
			AddField( gdata.SpriteEdgeSideLID );
			AddField( gdata.SpriteEdgeSideRID );
			AddField( gdata.SpriteEdgeCrnTopOutLID );
			AddField( gdata.SpriteEdgeCrnTopOutRID );
			AddField( gdata.SpriteEdgeCrnTopInLID );
			AddField( gdata.SpriteEdgeCrnTopInRID );
			AddField( gdata.SpriteEdgeCrnBtmOutLID );
			AddField( gdata.SpriteEdgeCrnBtmOutRID );
			AddField( gdata.SpriteEdgeCrnBtmInLID );
			AddField( gdata.SpriteEdgeCrnBtmInRID );
			AddField( gdata.SpriteEdgeCrnDiagLID );
			AddField( gdata.SpriteEdgeCrnDiagRID );
			AddField( gdata.SpriteCrackID );
			AddField( gdata.SpriteItemID );
			AddField( gdata.CrackStage );
			AddField( gdata.ItemType );
			AddField( gdata.ItemID );
			// Both branches of this block always add exactly two fields, so the fields from
			// PhysBlockType onward keep the same position in every grid record, whether or not the
			// cell has a fixture.
			if( gdata.FixtureType != DB_INFO.NULL_VALUE ) {
				// The fixture's type and ID are stored only for a cell that Globals.Blocks reports
				// as the fixture's main block, checked at this record's own BlockPosX and
				// BlockPosY. A cell that carries a fixture type but is not that block gets the two
				// null placeholders instead.
				if( Globals.Blocks.IsFixtureMainBlock( gdata.BlockPosX, gdata.BlockPosY ) ) {
					AddField( gdata.FixtureType );
					AddField( gdata.FixtureID );
				} else {
					// A cell whose FixtureType is set but is not the main block writes NULL_VALUE
					// for the type and the ID. A reader therefore treats it the same as a cell
					// with no fixture.
					AddField( DB_INFO.NULL_VALUE );
					AddField( DB_INFO.NULL_VALUE );
				}
			} else {
				// No fixture at all: NULL_VALUE is written for both FixtureType and FixtureID,
				// even if FixtureID held something, so the stored pair always agrees.
				AddField( DB_INFO.NULL_VALUE );
				AddField( DB_INFO.NULL_VALUE );
			}
			// The fields after the fixture pair are written unconditionally, in the same fixed
			// order. Their positions depend on the two fixture slots above always being present.
			AddField( gdata.PhysBlockType );
			AddField( gdata.PhysBlockID );
			AddField( gdata.WebType );
			AddField( gdata.PhysBlockEmColorID );
			AddField( gdata.DoorPathDecalFaceID );
			AddField( gdata.DoorPathDecalRot );
			// The five spawn IDs, the multiplier and the jail value form a fixed group. An empty
			// slot is still written as whatever value the record holds, so the group always takes
			// the same number of fields.
			AddField( gdata.MagneticPath );
			AddField( gdata.EnemiesSpawnID1 );
			AddField( gdata.EnemiesSpawnID2 );
			AddField( gdata.EnemiesSpawnID3 );
			AddField( gdata.EnemiesSpawnID4 );
			AddField( gdata.EnemiesSpawnID5 );
			AddField( gdata.EnemiesSpawnMultiplier );
			AddField( gdata.EnemiesSpawnJail );
			AddField( gdata.Seen );
			// JaxerData is the last data field of the grid record. Anything appended after it must
			// also be handled by the reader, and any new field needs a place in the buffer before
			// the terminator.
			AddField( gdata.JaxerData );

			// The end-of-record byte goes after the last field and is counted in byteIdx, so it is
			// part of the bytes written. This closes the binary grid row in the same way
			// Environment.NewLine closes each text row.
			theBytes[byteIdx++] = DB_INFO.EOR_VALUE;
			// The table's enum value indexes fileStreams, so that table's stream must already be
			// open. The lookup sits inside the try. A missing stream or out-of-range index
			// is therefore logged and swallowed just like a failed disk write.
			try {	fileStreams[(int)table].Write( theBytes, 0, byteIdx ); }
			catch( Exception e ) { 
				// On failure, this builds one message from the exception's HResult and Message,
				// the table's error path and the current drive space, and passes it to
				// Utils.SetBuildTagForExceptionLogging.
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + e.HResult + "|" + e.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				// The same failure is also sent to the stats server. The fixed prefix string comes
				// first, followed by the table name, error path, drive space and exception
				// message, all separated by '|'.
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + e.Message ); 				
				// The third report goes to the local log, with the fields in another order and the
				// HResult at the end. After the catch, the method carries on as if the write had
				// succeeded.
				Utils.Log.Write( "TableWriteData: " + getErrorPath(table) + "|" + GetDriveSpace() + "|" + e.Message + "|" + e.HResult );

			}
			// The shared missing field is reset after every grid record. This line follows the
			// try/catch, so it runs whether or not the Write succeeded.
			missing = 0;
			// The grid case is the only one that leaves the switch with a plain break; every text
			// case below instead jumps to the FixtureData case.
			break;
		case DB_INFO.Tables.GameDoorData:
			// A wrong data type makes dooData null, and reading DoorID then throws a
			// NullReferenceException outside the try.
			DataFields.GameDoorData dooData = data as DataFields.GameDoorData;

			// The row is DoorID and DoorState, each as produced by its ToString, joined by '|' and
			// ended with the platform newline. For example, ID 12 and state 1 give "12|1" followed
			// by "\r\n" on Windows or "\n" elsewhere. Encoding.ASCII turns any character above 127
			// into '?'.
			byte[] encodedStringb = System.Text.Encoding.ASCII.GetBytes( dooData.DoorID.ToString() + "|" + dooData.DoorState.ToString() + Environment.NewLine );
			// The stream is found again by the table's enum value, and the whole encoded array is
			// written in one call. A failed or partial write is only reported; this row is not
			// retried.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// This jumps to the shared FixtureData case, which only breaks, so it has the same
			// effect as break. Any code later put in that shared case would also run after every
			// text case that jumps there.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GameWorldData:
			// A wrong data type gives a null worldData, and the first member read in the row below
			// throws outside the try.
			DataFields.GameWorldData worldData = data as DataFields.GameWorldData;
			// Nine columns in a fixed order. SpawnPosX and SpawnPosY are cast to float and
			// formatted with invariant culture, so the decimal mark is always '.' whatever the
			// player's locale: 12.5 becomes "12.5", never "12,5". Each flag is read through .Value
			// and written as "0" for false and "1" for true. So Visited true and SeenTerrator
			// false give "…|1|0|…". The counters and CurrentTeleport use their own ToString.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( 
				( (float)worldData.SpawnPosX ).ToString( NumberFormatInfo.InvariantInfo ) + "|" +
				( (float)worldData.SpawnPosY ).ToString( NumberFormatInfo.InvariantInfo ) + "|" +
				(!worldData.Visited.Value ? "0" : "1" ) + "|" +
				(!worldData.SeenTerrator.Value ? "0" : "1" ) + "|" +			
				(!worldData.MsgFirstLiquid.Value ? "0" : "1" ) + "|" +
				worldData.TerratorsKilled.Value.ToString() + "|" +
				worldData.TerratorSpawns.Value.ToString() + "|" +
				(!worldData.KilledDuringBossFight.Value ? "0" : "1" ) + "|" +
				worldData.CurrentTeleport.Value.ToString() +
				Environment.NewLine 
				
				);
			
			// This is the same single write and three-way report as for the door table. A failure
			// here leaves this world row out of the file with no change to the others.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the world-data row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GameOxygenData:
			// OxygenID and OxygenLevel are read from the cast object, so a null from a wrong data
			// type throws here before the write.
			DataFields.GameOxygenData oxData = data as DataFields.GameOxygenData;

			// The row has two columns, ID and level. The level uses invariant formatting, so 0.75
			// is stored as "0.75" with a point, which keeps the '|' separators and a
			// locale-independent parse working together.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( oxData.OxygenID.ToString() + "|" + oxData.OxygenLevel.ToString( NumberFormatInfo.InvariantInfo ) + Environment.NewLine );
			// This is the same write and reporting pattern. Whatever the Write call throws is
			// caught and logged, and the method then returns normally.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the shared case ends the oxygen row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GameTeleporterData:
			// A wrong data type leaves tptData null, and the first property read throws before
			// anything is written.
			DataFields.GameTeleporterData tptData = data as DataFields.GameTeleporterData;

			// The row has four columns: ID, status, then X and Y, each from ToString with no
			// culture argument. Swapping the two position columns would make a reader swap the
			// coordinates.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( 
				tptData.TeleporterID.ToString() + "|" + tptData.TeleporterStatus.ToString() + "|" +
				tptData.TeleporterPosX.ToString() + "|" +
				tptData.TeleporterPosY.ToString() + Environment.NewLine );
			// This is the same single Write of the whole encoded line, with the three-way report
			// on failure.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the teleporter row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GamePuzzleChestData:
			// A wrong data type leaves chestData null, and the first property read throws before
			// the write.
			DataFields.GamePuzzleChestData chestData = data as DataFields.GamePuzzleChestData;

			// The row has two columns, ChestID then ChestState, in the same shape as the door row.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( chestData.ChestID.ToString() + "|" + chestData.ChestState.ToString() + Environment.NewLine );
			// A failed write is reported and the chest row is skipped. Earlier rows already
			// written to the stream stay as they are.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the shared case ends the chest row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GamePacketItemData:
			// A wrong data type gives null here, which makes the first field read below throw.
			DataFields.GamePacketItemData pcktData = data as DataFields.GamePacketItemData;

			// The row has five columns: the owning fixture's type and ID, then the item's type, ID
			// and quantity. The physics-object variant below keeps the same last three columns but
			// opens with ObjectType and ObjectID.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( pcktData.FixtureType.ToString() + "|" + pcktData.FixtureID.ToString() + "|" + 
			                                                         pcktData.PacketItemType.ToString() + "|" + pcktData.PacketItemID.ToString() + "|" +
			                                                         pcktData.PacketItemQty.ToString() + Environment.NewLine );
			// This is the same write and reporting pattern as the other text tables.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the packet-item row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GamePhysObjPackItemData:
			// A wrong data type leaves pcobjData null, which makes the first field read below
			// throw before any write.
			DataFields.GamePhysObjPackItemData pcobjData = data as DataFields.GamePhysObjPackItemData;

			// The row has five columns, ObjectType and ObjectID followed by item type, ID and
			// quantity. Its order matches the packet-item row except for the first two columns.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( pcobjData.ObjectType.ToString() + "|" + pcobjData.ObjectID.ToString() + "|" + 
			                                                     pcobjData.PacketItemType.ToString() + "|" + pcobjData.PacketItemID.ToString() + "|" +
			                                                     pcobjData.PacketItemQty.ToString() + Environment.NewLine );
			// The write failure is handled the same way: three reports and no retry.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the shared case ends this row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GamePhysObjData:
			// A wrong data type leaves poData null, which makes the first field read below throw.
			DataFields.GamePhysObjData poData = data as DataFields.GamePhysObjData;

			// The row has four columns. The position values use invariant formatting, so -3.25 is
			// written as "-3.25" on every locale, and the type and ID use their own ToString.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( poData.ObjectType.ToString() + "|" + poData.ObjectID.ToString() + "|" + 
			                                                      poData.PosX.ToString( NumberFormatInfo.InvariantInfo ) + "|" + poData.PosY.ToString( NumberFormatInfo.InvariantInfo ) + Environment.NewLine );
			// This is the same write and report pattern.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the physics-object row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GameItemStatsData:
			// A wrong data type leaves idata null, which makes the first field read below throw.
			DataFields.GameItemStatsData idata = data as DataFields.GameItemStatsData;

			// The row has three columns: item type, item ID and the Found value as its ToString
			// gives it.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( idata.ItemType.ToString() + "|" + idata.ItemID.ToString() + "|" + idata.Found.ToString() + Environment.NewLine );
			// A failed write of this row is logged and skipped.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the shared case ends the item-stats row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GameMiscStatsData:
			// A wrong data type leaves dMiscStats null, which makes the Counter read below throw.
			DataFields.GameMiscStatsData dMiscStats = data as DataFields.GameMiscStatsData;

			// The row is a single column, Counter, in invariant format, plus the newline. Any row
			// for this table therefore has no '|' at all.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( dMiscStats.Counter.ToString( NumberFormatInfo.InvariantInfo ) + Environment.NewLine );
			// This is the same write and report pattern for the single-column row.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}

			// The jump to the empty shared case ends the misc-stats row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GamePirateMessageData:
			// A wrong data type leaves pmData null, which makes the first field read below throw.
			DataFields.GamePirateMessageData pmData = data as DataFields.GamePirateMessageData;

			// The row has eight columns. Pirate is written as "0" or "1", and the three Arg values
			// are concatenated as they are. A null Arg adds an empty column, because string
			// concatenation treats null as empty. An Arg that contains '|' or a line break would
			// split the row for a reader that splits on those characters.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( pmData.MsgID.ToString() + "|" +
			                                                     pmData.Issued.ToString() + "|" +
			                                                     pmData.Read.ToString() + "|" +
			                                                     ( !pmData.Pirate ? "0" : "1" ) + "|" +
			                                                     pmData.Order.ToString() + "|" +
			                                                     pmData.Arg1 + "|" +
			                                                     pmData.Arg2 + "|" +
			                                                     pmData.Arg3 + Environment.NewLine );
			// This is the same write and reporting pattern as the other rows.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) {
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			 }

			// The jump to the shared case ends the message row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GamePirateListData:
			// A wrong data type leaves plData null, which makes the first field read below throw.
			DataFields.GamePirateListData plData = data as DataFields.GamePirateListData;

			// The row has seven columns. ItemIDs is concatenated raw in the middle of the row, so
			// anything it contains lands between the ItemType and NeededQty columns. A '|' inside
			// it would move NeededQty and GivenQty to later positions.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( plData.GroupID.ToString() + "|" + plData.GroupType.ToString() + "|" +
			                 plData.SubGroup.ToString() + "|" + plData.ItemType.ToString() + "|" +
			                 plData.ItemIDs + "|" + plData.NeededQty.ToString() + "|" +
			                 plData.GivenQty.ToString() + Environment.NewLine );

			// This is the same write and report pattern.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the list row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GameInventoryData:
			// A wrong data type leaves invData null, which makes the first field read below throw
			// before the write.
			DataFields.GameInventoryData invData = data as DataFields.GameInventoryData;
			// The row has thirteen columns. ItemLocked and PlayerSeen are read directly, not
			// through .Value, and become "0" or "1". The other values use their own ToString. For
			// example, a locked item the player has seen writes "…|1|1|…" between NewItems and
			// ItemSellCount.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( invData.ItemType.ToString() + "|" + invData.ItemID.ToString() + "|" +
			                                                      invData.ItemInvCount.ToString() + "|" + invData.ItemBackPackCount.ToString() + "|" +
			                                                      invData.ItemBackPackChildIdx.ToString() + "|" + invData.ItemPirateListGroup.ToString() + "|" +
			                                                      invData.UnitActualPrice.ToString() + "|" + invData.NewItems.ToString() + "|" +
			                                                      ( !invData.ItemLocked ? "0" : "1" ) + "|" +
			                                                      ( !invData.PlayerSeen ? "0" : "1" ) + "|" +
			                                                      invData.ItemSellCount.ToString() + "|" + invData.ItemRansomCount.ToString() + "|" +
			                                                      invData.ItemOrigPirateGroup.ToString() + Environment.NewLine );
			// A failed write of this inventory row is only reported, so this item's line is absent
			// from the stream.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the shared case ends the inventory row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.SettingsData:
			// A wrong data type leaves setData null, which makes VersionNum below throw before the
			// write.
			DataFields.SettingsData setData = data as DataFields.SettingsData;
			// After the version, two '|' in a row leave an empty second column, so HUDAlpha is the
			// third value. The float settings use invariant formatting. ShownControllerWarning is
			// the only "0"/"1" flag here, and the other values, including SerialKey, use their own
			// ToString or are concatenated raw. Encoding.ASCII writes '?' for any non-ASCII
			// character in SerialKey.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( setData.VersionNum.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" + "|" +
			                                                      setData.HUDAlpha.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.SoundMuteAll.ToString() + "|" + setData.GraphicsResWidth.ToString() + "|" +
			                                                      setData.GraphicsResHeight.ToString() + "|" + setData.GraphicsWindowMode.ToString() + "|" +
			                                                      setData.GraphicsVSync.ToString() + "|" + setData.GraphicsFPS.ToString() + "|" +
			                                                      setData.GraphicsBrightness.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.AudioVolMaster.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.AudioVolMusic.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.AudioVolEffects.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.AudioVolButtonClick.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.HUDscale.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.SerialKey + "|" + setData.HUDScaleInfo.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.HUDScaleMiniMap.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.HUDScaleInventory.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.HUDScaleScannerIcons.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.HUDScalePopups.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.ColorBlindFlag.ToString() + "|" +
			                                                      setData.ZoomLevel.ToString() + "|" + setData.RunInBackground.ToString() + "|" + setData.SkipTutorial.ToString() + "|" +
			                                                      setData.HUDCursorSize.ToString() + "|" + setData.ShakeEffectMul.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.FogFlag.ToString() + "|" + setData.TextureLevel.ToString() + "|" + setData.AudioVolMining.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.LockMouse.ToString() + "|" + setData.ControllerEnabled.ToString() + "|" + setData.ControllerDeadZoneLSH.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.ControllerDeadZoneLSV.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.ControllerDeadZoneRSH.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.ControllerDeadZoneRSV.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.ControllerDeadZoneLT.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.ControllerDeadZoneRT.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" + setData.ControllerHideCursor.ToString() + "|" + setData.AudioVolVoices.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      setData.DontSendTestInfo.ToString() + "|" + setData.ControllerAutoAimEnemies.ToString() + "|" + 
			                                                      setData.ControllerAutoAimSomethings.ToString() + "|" + ( !setData.ShownControllerWarning.Value ? "0" : "1" ) + Environment.NewLine );
			// This is the same write and report pattern. A failure here leaves the settings row
			// unwritten for this call.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the settings row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.SettingsKeyBindData:
			// A wrong data type leaves skData null, which makes the first field read below throw.
			DataFields.SettingsKeyBindData skData = data as DataFields.SettingsKeyBindData;

			// The row has five columns: KeyID, then the keyboard code, mouse button, controller
			// button and controller modifier bound to it, each from ToString.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( skData.KeyID.ToString() + "|" + skData.KeyCode.ToString() + "|" +
			                                                      skData.MouseButton.ToString() + "|" + skData.ControllerButton.ToString() + "|" +
			                                                      skData.ControllerButtonMod.ToString() + Environment.NewLine );
			// This is the same write and reporting pattern.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the shared case ends the key-binding row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.AchievementData:
			// A wrong data type leaves acData null, which makes the first field read below throw.
			DataFields.AchievementData acData = data as DataFields.AchievementData;

			// The row has four columns: ID, unlocked value, unlock time and the sent-to-Steam
			// value, each as its ToString produces it.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( acData.AchievementID.ToString() + "|" + acData.AchievementUnlocked.ToString() + "|" +
			                                                      acData.AchievementUnlockTime.ToString() + "|" + acData.AchievementSentToSteam.ToString() + Environment.NewLine );
			// A failed write of the achievement row is reported and skipped like the others.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the achievement row.
			goto case DB_INFO.Tables.FixtureData;
		case DB_INFO.Tables.GameData:
			// A wrong data type leaves gData null, which makes Created below throw before the
			// write. The whole row passes through Encoding.ASCII, so any non-ASCII character in
			// GameName is stored as '?'.
			DataFields.GameData gData = data as DataFields.GameData;

			// The column order of this long line is the save layout. Inserting or removing a
			// column shifts everything after it, while a column added at the end leaves earlier
			// positions where they are. MsgFirstPuzzleComplete fills two columns, both written
			// from the same flag, and each position counts. GameName is written raw, so a '|' or
			// line break in it would split the row. Float values keep only seven
			// significant digits: a PlayTime of 100000.123 is written as 100000.1.
			encodedStringb = System.Text.Encoding.ASCII.GetBytes( gData.Created.ToString() + "|" +
			                                                      gData.LastPlayed.ToString() + "|" +
			                                                      gData.CurrBlockAccessLevel.ToString() + "|" +
			                                                      gData.BackPackOpen.ToString() + "|" +
			                                                      gData.MessagesOpen.ToString() + "|" +
			                                                      gData.PlayTime.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      gData.CurrEnergy.ToString() + "|" +
			                                                      gData.CurrPrimaryGun.ToString() + "|" +
			                                                      gData.CurrSecondaryGun.ToString() + "|" +
			                                                      gData.NumRansomItemsToGet.ToString() + "|" +
			                                                      gData.NumRansomItemsGot.ToString() + "|" +
			                                                      ((float) gData.MiniMapScale).ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      ((float) gData.MiniMapX).ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      ((float) gData.MiniMapY).ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      ((float) gData.StatsShipTime).ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      gData.HUDTabGroup.ToString() + "|" +
			                                                      ( !gData.MsgFirstBackpackFull.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstLowHealth.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstLowOxygen.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstMiningMadness.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstOutOfFuel.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstStuckInWeb.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstHitTerrator.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstSeenTerrator.Value ? "0" : "1" ) + "|" +
			                                                      gData.TotalValueItemFound.ToString() + "|" +
			                                                      ( !gData.MsgFirstInPuzzleRoom.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstPuzzleComplete.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxTeleporterIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxItemOxygenStationIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxPhysBlockIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxPuzzleResetIssued.Value ? "0" : "1" ) + "|" +
			                                                      gData.DifficultyLevel.ToString() + "|" +
			                                                      ( !gData.InfoBoxItemDoorButtonIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxItemTeleporterIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxItemPuzzleChestIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxItemGraveIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxDoorZapIssued.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.InfoBoxItemPortalIssued.Value ? "0" : "1" ) + "|" +
			                                                      gData.GameName + "|" +
			                                                      ( !gData.MsgFirstPuzzleComplete.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstGetWowium.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstTerratorWarningAura.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstTerratorWarningTartarus.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstTerratorWarningMetis.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstTerratorWarningLelantos.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstSale.Value ? "0" : "1" ) + "|" +
			                                                      gData.Finished.ToString() + "|" +
			                                                      gData.AuraTeleportedFrom.ToString() + "|" +
			                                                      gData.DevInfoOpen.ToString() + "|" +
			                                                      ( !gData.PanelInventoryLocked.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.PanelCustomizationLocked.Value ? "0" : "1" ) + "|" +
			                                                      gData.TutorialStage.ToString() + "|" +
			                                                      ( !gData.TutorialFirstStage00Message00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message05.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message06.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message07.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message08.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage00Message09.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message05.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message06.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message07.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message08.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message09.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message10.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message11.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStage01Message12.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstMessageScreen.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialWasShown.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgFirstCantMine.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MiniMapFollow.Value ? "0" : "1" ) + "|" +
			                                                      gData.MiniMapStaticPosX.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      gData.MiniMapStaticPosY.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      ( !gData.MiniMapIconsPuzzles.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MiniMapIconsPortals.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MiniMapIconsItems.Value ? "0" : "1" ) + "|" +  
			                                                      gData.MiniMapMetisIconsItems1Type.ToString() + "|" +
			                                                      gData.MiniMapMetisIconsItems1ID.ToString() + "|" +  
			                                                      gData.MiniMapMetisIconsItems2Type.ToString() + "|" +
			                                                      gData.MiniMapMetisIconsItems2ID.ToString() + "|" + 
			                                                      gData.MiniMapMetisIconsItems3Type.ToString() + "|" +
			                                                      gData.MiniMapMetisIconsItems3ID.ToString() + "|" + 
			                                                      gData.MiniMapTartarusIconsItems1Type.ToString() + "|" +
			                                                      gData.MiniMapTartarusIconsItems1ID.ToString() + "|" + 
			                                                      gData.MiniMapTartarusIconsItems2Type.ToString() + "|" +
			                                                      gData.MiniMapTartarusIconsItems2ID.ToString() + "|" + 
			                                                      gData.MiniMapTartarusIconsItems3Type.ToString() + "|" +
			                                                      gData.MiniMapTartarusIconsItems3ID.ToString() + "|" + 
			                                                      gData.MiniMapLelantosIconsItems1Type.ToString() + "|" +
			                                                      gData.MiniMapLelantosIconsItems1ID.ToString() + "|" + 
			                                                      gData.MiniMapLelantosIconsItems2Type.ToString() + "|" +
			                                                      gData.MiniMapLelantosIconsItems2ID.ToString() + "|" + 
			                                                      gData.MiniMapLelantosIconsItems3Type.ToString() + "|" +
			                                                      gData.MiniMapLelantosIconsItems3ID.ToString() + "|" + 
			                                                      gData.MiniMapAuraIconsItems1Type.ToString() + "|" +
			                                                      gData.MiniMapAuraIconsItems1ID.ToString() + "|" + 
			                                                      gData.MiniMapAuraIconsItems2Type.ToString() + "|" +
			                                                      gData.MiniMapAuraIconsItems2ID.ToString() + "|" + 
			                                                      gData.MiniMapAuraIconsItems3Type.ToString() + "|" +
			                                                      gData.MiniMapAuraIconsItems3ID.ToString() + "|" + 
			                                                      ( !gData.MsgPirateNag00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNag01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNag02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNag03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNag04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNag05.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagMetis00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagMetis01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagMetis02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagMetis03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagMetis04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus05.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus06.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos05.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos06.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagAura00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagAura01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagAura02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagAura03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagAura04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagAura05.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagPassedTutorialDoor.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagMistyLastTeleportNon.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNag00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNag01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNag02.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNag03.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNag04.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNag05.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNagMetis00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNagMetis01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNagTartarus00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNagLelantos00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNagLelantos01.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgAiNagAura00.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialFirstStageExtraMessage00.Value ? "0" : "1" ) + "|" +
			                                                      gData.ShipSelectedPlanet.ToString() + "|" +
			                                                      gData.MsgStuckInCreebleWebTimes.ToString() + "|" +
			                                                      gData.MsgBeenInLavaTimes.ToString() + "|" +
			                                                      gData.MsgBeenInFrozenWaterTimes.ToString() + "|" +
			                                                      gData.MsgPoisenedByToxicWaterTimes.ToString() + "|" +
			                                                      gData.MsgLelantosPortalActivationTimes.ToString() + "|" +
			                                                      ( !gData.BeenToAuraTerratorCave.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.FinalChestAvailable.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.PuzzlesSolvedInOrder.Value ? "0" : "1" ) + "|" +
			                                                      gData.LastPuzzleSolved.ToString() + "|" +
			                                                      ( !gData.MsgFirstPuzzleCrush.Value ? "0" : "1" ) + "|" +
			                                                      gData.CreatedInVersion.Value.ToString( NumberFormatInfo.InvariantInfo ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus07.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus08.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagTartarus09.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MsgPirateNagLelantos07.Value ? "0" : "1" ) + "|" +
			                                                      gData.HelliumInBackpack.ToString() + "|" +
			                                                      gData.KatorRollAttacksHits.ToString() + "|" +
			                                                      ( !gData.AuraSeenSecretTeleporter.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.WorldMapPuzzleIcons.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.WorldMapPortalIcons.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.WorldMapItemIcons.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.WorldMapMiscIcons.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.MiniMapIconsMisc.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.TutorialWorldMapMessage.Value ? "0" : "1" ) + "|" +
			                                                      ( !gData.GameCompleteTeleportMsg.Value ? "0" : "1" ) + "|" +
			                                                      gData.DemoGotAllItems.ToString() + "|" +
			                                                      ( !gData.TutorialControllerPressedLB.Value ? "0" : "1" ) + "|" + 
			                                                      ( !gData.ModifiedDifficulty.Value ? "0" : "1" ) +
			                                                      Environment.NewLine );
			// The very long game-data line is written in one call. If that call fails, none of its
			// columns are added by this method, and the same three reports are made as for every
			// other table.
			try { 	fileStreams[(int)table].Write( encodedStringb, 0, encodedStringb.Length ); }
			catch( Exception ex ) { 
				Utils.SetBuildTagForExceptionLogging( "TableWriteData: " + ex.HResult + "|" + ex.Message + "|" + getErrorPath(table) + "|" + GetDriveSpace() );
				Globals.StatsServer.UploadStats( "TYPE99|008|" + table + "|" + getErrorPath(table) + "|"+ GetDriveSpace() + "|" + ex.Message );	
				Utils.Log.Write("TableWriteData: " + table + "|" + getErrorPath(table) + "|" + GetDriveSpace() + "|" + ex.Message + "|" + ex.HResult );
			}
			// The jump to the empty shared case ends the game-data row, like every text table.
			goto case DB_INFO.Tables.FixtureData;
			
		// These tables have no row format here, so a call for them writes nothing and reports
		// nothing. FixtureData is also the target that all the text cases jump to.
		case DB_INFO.Tables.FixtureData:
		case DB_INFO.Tables.SpriteData:
		case DB_INFO.Tables.NOTUSED1:
		case DB_INFO.Tables.LiquidData:
		case DB_INFO.Tables.LevelData:
		case DB_INFO.Tables.ItemWorldCounts:
		case DB_INFO.Tables.GameGridPuzzleResetData:
		case DB_INFO.Tables.EnemySpawnTemplates:
		case DB_INFO.Tables.ItemData:
		case DB_INFO.Tables.ChestData:
		// Any enum value without its own case also ends up here, so a newly added table silently
		// writes nothing until it gets a case above.
		default:
			break;
        }
	}
}
