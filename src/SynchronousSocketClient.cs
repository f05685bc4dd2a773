using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Colony2Launcher
{
    public class SynchronousSocketClient
    {
        private const int port = 7780;
        private const string ipAddressString = "192.168.0.2";

        public bool IsBitSet(byte b, int pos)
        {
            return (b & (1 << pos)) != 0;
        }


        public string readString(byte[] bytes, int strPosition, int strLength)
        {
            return Encoding.ASCII.GetString(bytes, strPosition, strLength);
        }
        public bool readBoolean(byte[] bytes, int position)
        {
            if (bytes[position] == 1)
                return true;
            else
                return false;
        }
        public int readInteger(byte[] bytes, int position)
        {
            return BitConverter.ToInt32(bytes, position);
        }

        public Socket JavaServerConnection()
        {
            string IPAddressString;
            int port;
            if (File.Exists(Path.Combine(Environment.CurrentDirectory, "C2Config.xml")))
            {
                Colony2Launcher.Configuration Config = Colony2Launcher.Configuration.Deserialize("C2Config.xml");
                IPAddressString = Config.LoginServerIP;
                port = Config.LoginServerPort;

                Socket socket = null;
                try
                {
                    IPEndPoint REMOTE_ENDPOINT = new IPEndPoint(IPAddress.Parse(IPAddressString), port);
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(REMOTE_ENDPOINT);
                
                    return socket;
                }
                catch
                {
                    if (socket != null)
                        socket.Close();
                    return null;
                }
                
            }
            else
            {
                MessageBox.Show("Config file not found. Launcher will exit.");
                return null;
            }
        }

        /*
        * This method in the client starts the process to send request to delete a character to the server 
        */
        public bool deleteCharacter(int PlayerId)
        {
            byte[] bytes = new byte[512];
            // Connect to a Remote server  
            PacketBuilder Builder = new PacketBuilder();
            PacketBuilder WriteStream = new PacketBuilder();
            WriteStream.appendInt(18);
            WriteStream.appendInt(PlayerId);
            WriteStream.appendInt(0);


            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            byte[] byteData = Builder.Build();

            Socket sender = JavaServerConnection();
            if (sender == null)
                return false;

            // Send the data through the socket.   
            sender.Send(byteData);

            // Receive the response from the remote device.   
            sender.Receive(bytes);

            // Release the socket.   
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();

            int currentPosition = 0;
            currentPosition = getReturnCodePosition(bytes, currentPosition);

            if (bytes[currentPosition] == 3)
            {
                currentPosition = getPacketPosition(bytes, currentPosition);
                return readBoolean(bytes, currentPosition);

            }
            else
                return false;

        }

        /*
        * This method in the client starts the process to send request to check if character exists to the server 
        */
        public bool characterExists(int PlayerId)
        {
            byte[] bytes = new byte[512];
            // Connect to a Remote server  
            PacketBuilder Builder = new PacketBuilder();
            PacketBuilder WriteStream = new PacketBuilder();
            WriteStream.appendInt(14);
            WriteStream.appendInt(PlayerId);
            WriteStream.appendInt(0);


            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            byte[] byteData = Builder.Build();

            Socket sender = JavaServerConnection();
            if (sender == null)
                return false;

            // Send the data through the socket.   
            sender.Send(byteData);

            // Receive the response from the remote device.   
            sender.Receive(bytes);

            // Release the socket.   
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();

            int currentPosition = 0;
            currentPosition = getReturnCodePosition(bytes, currentPosition);

            if (bytes[currentPosition] == 3)
            {
                currentPosition = getPacketPosition(bytes, currentPosition);
                return readBoolean(bytes, currentPosition);

            }
            else
                return false;
        }
        public struct SocketResult
        {
            public bool success;
            public byte[] bytes;
        }

        public SocketResult sendMessage(byte[] byteData)
        {
            Byte[] bytes = new Byte[512];
            SocketResult result = new SocketResult();

            Socket sender = null;
            try
            {
                sender = JavaServerConnection();
                // Send the data through the socket.   
                sender.Send(byteData);

                // Receive the response from the remote device.   
                sender.Receive(bytes);

                // Release the socket.   
                sender.Shutdown(SocketShutdown.Both);
                sender.Close();

                result.success = true;
                result.bytes = bytes;

                return result;
            }
            catch
            {
                if (sender != null)
                    sender.Close();
                result.success = false;
                return result;
            }
        }


        /* This method in the client starts the process to send a request to get the player ID from username
        * by communicating with the java server application 
        */
        public int getPlayerID(string user)
        {
            byte[] bytes = new byte[512];
            // Connect to a Remote server  
            PacketBuilder Builder = new PacketBuilder();
            PacketBuilder WriteStream = new PacketBuilder();
            WriteStream.appendInt(12);
            WriteStream.appendInt(0);
            WriteStream.appendInt(0);
            WriteStream.appendUint(user.Length);
            WriteStream.appendString(user);


            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            byte[] byteData = Builder.Build();

            Socket sender = JavaServerConnection();
            if (sender == null)
                return 0;

            // Send the data through the socket.   
            sender.Send(byteData);

            // Receive the response from the remote device.   
            sender.Receive(bytes);

            // Release the socket.   
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();

            int currentPosition = 0;
            currentPosition = getReturnCodePosition(bytes, currentPosition);

            if (bytes[currentPosition] == 3)
            {
                currentPosition = getPacketPosition(bytes, currentPosition);
                return readInteger(bytes, currentPosition);

            }
            else
                return 0;
        }
        /*
	 * This method in the client starts the process to send request to check if user exists to the server 
	 */
        public bool userExists(string user)
        {
            byte[] bytes = new byte[512];
            // Connect to a Remote server  
            PacketBuilder Builder = new PacketBuilder();
            PacketBuilder WriteStream = new PacketBuilder();
            WriteStream.appendInt(11);
            WriteStream.appendInt(0);
            WriteStream.appendInt(0);
            WriteStream.appendUint(user.Length);
            WriteStream.appendString(user);

            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            byte[] byteData = Builder.Build();

            Socket sender = JavaServerConnection();
            if (sender == null)
                return false;

            // Send the data through the socket.   
            sender.Send(byteData);

            // Receive the response from the remote device.   
            sender.Receive(bytes);

            // Release the socket.   
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();

            int currentPosition = 0;
            currentPosition = getReturnCodePosition(bytes, currentPosition);

            if (bytes[currentPosition] == 3)
            {
                currentPosition = getPacketPosition(bytes, currentPosition);
                return readBoolean(bytes, currentPosition);

            }
            else
                return false;

        }
        /*
        * This method in the client starts the process to send addHeadder method a PacketBuilder object and sets the return value
        */
        public void addHeader(PacketBuilder Pb)
        {

            Byte[] protocolKey = new Byte[4]{
      13 , 10 , 13 , 10
          };
            Byte[] PuzzleKey = new Byte[4];
            Byte[] ProtocolVersion = new Byte[4];
            int ServerVersion = 2;
            int Padding = 1234;
            Pb.appendBytes(protocolKey);
            Pb.appendBytes(PuzzleKey);
            Pb.appendBytes(ProtocolVersion);
            Pb.appendUint(ServerVersion);
            Pb.appendUint(Padding);


        }

        /*
        * This method in the client starts the process to send getReturnCodePosition method bytes and a position
        * and sets the return value
        */
        public int getReturnCodePosition(byte[] bytes, int currentPosition)
        {
            currentPosition = bytes[1] + 1;
            currentPosition += 1;
            return currentPosition;


        }
        /*
        * This method in the client starts the process to send getPacketPosition method bytes and a position
        * and sets the return value
        */
        public int getPacketPosition(byte[] bytes, int currentPosition)
        {
            currentPosition += 1;
            byte fieldByte = bytes[currentPosition];
            if (this.IsBitSet(fieldByte, 0) == true)
            {
                currentPosition += 1;
            }
            else
            {
                currentPosition += 4;
            }
            fieldByte = bytes[currentPosition];
            if (this.IsBitSet(fieldByte, 0) == true)
            {
                currentPosition += 1;
            }
            else
            {
                currentPosition += 4;
            }

            return currentPosition;


        }



        /* This method in the client starts the process to send a request to get the salt from username
         *  and server communicates with the java server application
         */

        public string getSalt(string user)
        {
            byte[] bytes = new byte[512];
            // Connect to a Remote server  
            PacketBuilder Builder = new PacketBuilder();
            PacketBuilder WriteStream = new PacketBuilder();
            WriteStream.appendInt(13);
            WriteStream.appendInt(0);
            WriteStream.appendInt(0);
            WriteStream.appendUint(user.Length);
            WriteStream.appendString(user);


            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            byte[] byteData = Builder.Build();

            Socket sender = JavaServerConnection();
            if (sender == null)
                return "";

            // Send the data through the socket.   
            sender.Send(byteData);

            // Receive the response from the remote device.   
            sender.Receive(bytes);

            // Release the socket.   
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();

            int currentPosition = 0;
            currentPosition = getReturnCodePosition(bytes, currentPosition);

            if (bytes[currentPosition] == 3)
            {
                currentPosition = getPacketPosition(bytes, currentPosition);
                int stringLength = bytes[currentPosition];
                currentPosition += 1;
                return readString(bytes, currentPosition, stringLength);

            }
            else
            {
                return "";
            }
        }

        /*
        * This method in the client starts the process to send request to create a Char to the server 
        */
        public bool createCharacter(int PlayerID, string firstname, string lastname, int sex, int height, int weight, int waist, int hips, int chest)
        {
            byte[] bytes = new byte[512];
            // Connect to a Remote server  
            PacketBuilder Builder = new PacketBuilder();
            PacketBuilder WriteStream = new PacketBuilder();
            WriteStream.appendInt(10);
            WriteStream.appendInt(PlayerID);
            WriteStream.appendInt(0);
            WriteStream.appendUint(firstname.Length);
            WriteStream.appendString(firstname);
            WriteStream.appendUint(lastname.Length);
            WriteStream.appendString(lastname);
            WriteStream.appendInt(sex);
            WriteStream.appendInt(height);
            WriteStream.appendInt(weight);
            WriteStream.appendInt(waist);
            WriteStream.appendInt(hips);
            WriteStream.appendInt(chest);


            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            byte[] byteData = Builder.Build();

            Socket sender = JavaServerConnection();
            if (sender == null)
                return false;

            // Send the data through the socket.   
            sender.Send(byteData);

            // Receive the response from the remote device.   
            sender.Receive(bytes);

            // Release the socket.   
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();

            int currentPosition = 0;
            currentPosition = getReturnCodePosition(bytes, currentPosition);

            if (bytes[currentPosition] == 3)
            {
                currentPosition = getPacketPosition(bytes, currentPosition);
                return readBoolean(bytes, currentPosition);
            }
            else
                return false;
        }

        /*
        * This method in the client starts the process to send request to make a Token to the server 
        */
        public string makeToken(int PlayerID)
        {
            byte[] bytes = new byte[512];
            // Connect to a Remote server  
            PacketBuilder Builder = new PacketBuilder();
            PacketBuilder WriteStream = new PacketBuilder();
            WriteStream.appendInt(16);
            WriteStream.appendInt(PlayerID);
            WriteStream.appendInt(0);


            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            byte[] byteData = Builder.Build();

            Socket sender = JavaServerConnection();
            if (sender == null)
                return "";

            // Send the data through the socket.   
            sender.Send(byteData);

            // Receive the response from the remote device.   
            sender.Receive(bytes);

            // Release the socket.   
            sender.Shutdown(SocketShutdown.Both);
            sender.Close();

            int currentPosition = 0;
            currentPosition = getReturnCodePosition(bytes, currentPosition);

            if (bytes[currentPosition] == 3)
            {
                currentPosition = getPacketPosition(bytes, currentPosition);
                int stringLength = bytes[currentPosition];
                currentPosition += 1;
                return readString(bytes, currentPosition, stringLength);
            }
            else
                return "";
        }

        public byte[] buildPacket(int Operation, int PlayerID, int InvLen)
        {
            PacketBuilder Builder = new PacketBuilder();

            PacketBuilder WriteStream = new PacketBuilder();

            WriteStream.appendInt(Operation);
            WriteStream.appendInt(PlayerID);
            WriteStream.appendInt(InvLen);

            Byte[] message = WriteStream.Build();

            int messageLen = message.Length;

            addHeader(Builder);
            Builder.appendUint(messageLen);
            Builder.appendBytes(message);

            return Builder.Build();
 
        }

        /*
        * This method in the client starts the process to send request to delete a Token to the server 
        */
        public bool delToken(int PlayerID)
        {
            try
            {
                byte[] byteData = buildPacket(17, PlayerID, 0);


                SocketResult result = sendMessage(byteData);

                if (result.success)
                {
                    int currentPosition = 0;
                    currentPosition = getReturnCodePosition(result.bytes, currentPosition);

                    if (result.bytes[currentPosition] == 3)
                    {
                        currentPosition = getPacketPosition(result.bytes, currentPosition);
                        return readBoolean(result.bytes, currentPosition);
                    }
                    else
                        return false;
                }
                else
                {
                    MessageBox.Show("Server not available.  Contact support@launcher.example.");
                    return false;
                }

            } //try
            catch (ArgumentNullException ane)
            {
                Console.WriteLine("ArgumentNullException : {0}", ane.ToString());
                return false;
            } //catch 
            catch (SocketException se)
            {
                Console.WriteLine("SocketException : {0}", se.ToString());
                return false;
            } //catch 
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Unexpected exception : {0}", e.ToString()));
                return false;
            } //catch 


        }// delToken


        /*
        * This method in the client starts the process to send request to check if Token exists to the server 
        */
        public bool tokenExists(int PlayerID)
        {
            byte[] bytes = new byte[512];

            try
            {
                PacketBuilder Builder = new PacketBuilder();
                PacketBuilder WriteStream = new PacketBuilder();
                WriteStream.appendInt(15);
                WriteStream.appendInt(PlayerID);
                WriteStream.appendInt(0);


                Byte[] message = WriteStream.Build();

                int messageLen = message.Length;

                addHeader(Builder);
                Builder.appendUint(messageLen);
                Builder.appendBytes(message);

                byte[] byteData = Builder.Build();

                SocketResult result = sendMessage(byteData);

                if (result.success)
                {
                    bytes = result.bytes;

                    int currentPosition = 0;
                    currentPosition = getReturnCodePosition(bytes, currentPosition);

                    if (bytes[currentPosition] == 3)
                    {
                        currentPosition = getPacketPosition(bytes, currentPosition);
                        int stringLength = bytes[currentPosition];
                        currentPosition += 1;
                        if (readString(bytes, currentPosition, stringLength) != "")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                        return false;

                }
                else
                {
                    MessageBox.Show("Server not available.  Contact support@launcher.example.");
                    return false;
                }
            }
            catch (ArgumentNullException ane)
            {
                Console.WriteLine("ArgumentNullException : {0}", ane.ToString());
                return false;
            } //catch 
            catch (SocketException se)
            {
                Console.WriteLine("SocketException : {0}", se.ToString());
                return false;
            } //catch 
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Unexpected exception : {0}", e.ToString()));
                return false;
            } //catch 
        }//tokenExist

        /* This method in the client starts the process to send a request to check
         * username and password and if it exists by communicating with the java server application 
         */
        public bool Login(string user, string password)
        {
            byte[] bytes = new byte[512];

            try
            {
                // Connect to a Remote server  
                PacketBuilder Builder = new PacketBuilder();
                PacketBuilder WriteStream = new PacketBuilder();
                WriteStream.appendInt(9);
                WriteStream.appendInt(0);
                WriteStream.appendInt(0);
                WriteStream.appendUint(user.Length);
                WriteStream.appendString(user);
                WriteStream.appendUint(password.Length);
                WriteStream.appendString(password);

                Byte[] message = WriteStream.Build();

                int messageLen = message.Length;

                addHeader(Builder);
                Builder.appendUint(messageLen);
                Builder.appendBytes(message);

                byte[] byteData = Builder.Build();

                SocketResult result = sendMessage(byteData);

                if (result.success)
                {
                    bytes = result.bytes;

                    int currentPosition = 0;
                    currentPosition = getReturnCodePosition(bytes, currentPosition);

                    if (bytes[currentPosition] == 3)
                    {
                        currentPosition = getPacketPosition(bytes, currentPosition);
                        return readBoolean(bytes, currentPosition);

                    }
                    else
                        return false;
                }
                else
                {
                    MessageBox.Show("Server not available.  Contact support@launcher.example.");
                    return false;
                }

            }   //try 
            catch (ArgumentNullException ane)
            {
                Console.WriteLine("ArgumentNullException : {0}", ane.ToString());
                return false;
            } //catch 
            catch (SocketException se)
            {
                Console.WriteLine("SocketException : {0}", se.ToString());
                return false;
            } //catch 
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Unexpected exception : {0}", e.ToString()));
                return false;
            } //catch 
        }



    }// 
}//ns
