/*
 * Plain data holders for one key's settings: its index, code and byte value, separate USB and RF
 * command lists, text and mouse-function values, and a send type; ReadData carries six integer
 * buffers.
 */
namespace Common
{
   public class CommonEntity
    {


       public byte KeyBoardIndex;

       public int KeyBoardCode;
       public byte KeyBoardKey;

       public CommonType ComType_Usb;
       public CommonType ComType_RF;
       public ReadData ReadData;

       /// <summary>
       /// Both command lists are created up front, so a new entity never starts with them null.
       /// </summary>
       public MacroList _myUsbKeyBoardCmd = new MacroList();
       public MacroList _myRFKeyBoardCmd = new MacroList();


       public string USBTxt;
       public int USBMouseFunction;

       public string RFTxt;
       public int RFMouseFunction;



       public int SendType;

    } 
    public class ReadData
    {
       public int buff1;
       public int buff2;
       public int buff3;
       public int buff4;
       public int buff5;
       public int buff6;
    }
}
