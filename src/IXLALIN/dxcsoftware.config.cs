namespace IXLALIN
{
    using System;
    using System.Collections.Generic;

    internal class CRalmeviaLicense
    {
        /*Esta lista se usará para codificar la clave.*/
        static char[] vocales16 = { 'E', 'I', 'A', 'O', 'y', 'w', 'U', 'Y', 'e', 'i', 'o', 'u', 'W', 'h', 'a', 'H' };
        static char[] consonantes34 = {'m', 'N', 'G', 'z', 'X', 'C', 'J', 'K', 'j', 'k', 'r', 's',
  			'f', 'l', 'P', 'B', 'x', 'Z', 'b', 'D', 'n', 'M', 'p', 't', 'V', 'c', 'L', 'R', 'S', 'd', 'g', 'v', 'F', 'T' };
        static char[] digitos = { 'Q', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        static char[] NIB_H = { 'd', 'u', 'L', 'U', 'f', 'y', 'B', 'j', 'Z', 'm', 'H', 'K', 'q', 'e', 'E', 'w' };
        static char[] NIB_L = { 'z', 'A', 'c', 'X', 'g', 'a', 'i', 'p', 'T', 'O', 'v', 'r', 'b', 'S', 'N', 'h' };

        /************* H E L P E R S *******/
        static int int_charray(char c, char[] ca)
        {
            // This is a linear search where the first match wins, and it returns -1 when c is
            // absent.
            for (int n = 0; n < ca.Length; n++) if (c == ca[n]) return n; return -1;
        }
        static bool esta_en_chararray(char c, char[] ca)
        {
            return int_charray(c, ca) >= 0;
        }
        static bool esvocal16(char c)
        {
            return esta_en_chararray(c, vocales16);
        }
        static bool esconsonante34(char c)
        {
            return esta_en_chararray(c, consonantes34);
        }

        /**Devuelve el conteo de las tarjetas de red.*/
        public static int CuentaTarjetasRed()
        {
            System.Net.NetworkInformation.NetworkInterface[] lista_tarjetas =
                System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            return lista_tarjetas.Length;
        }
        public static byte[] ObtenerMAC()
        {
            return ObtenerMAC(-1);
        }
        public static byte[] ObtenerMAC(int indice_tarjeta)
        {
            try
            {
                System.Net.NetworkInformation.NetworkInterface[] lista_tarjetas =
                    System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                if (lista_tarjetas.Length > 0)
                {
                    /* Si el índice es válido se toma la dirección de esa tarjeta */
                    if (indice_tarjeta >= 0 && indice_tarjeta < lista_tarjetas.Length)
                    {
                        System.Net.NetworkInformation.NetworkInterface tarjeta = lista_tarjetas[indice_tarjeta];
                        byte[] MAC = tarjeta.GetPhysicalAddress().GetAddressBytes();
                        // A valid index whose address is not 6 bytes long returns an empty array.
                        // It does not fall back to the scan.
                        if (MAC.Length == 6)
                        {
                            return MAC;
                        }
                    }
                    else
                    {
                        /* Se recorren las tarjetas hasta encontrar una MAC de 6 bytes */
                        foreach (System.Net.NetworkInformation.NetworkInterface tarjeta in lista_tarjetas)
                        {
                            byte[] MAC = tarjeta.GetPhysicalAddress().GetAddressBytes();
                            if (MAC.Length == 6)
                            {
                                return MAC;
                            }
                        }
                    }
                }
                // An empty array means no 6-byte address was found, and callers treat any length
                // other than 6 as unusable.
                return new byte[0];
            }
            catch (Exception)
            {
                // Any failure is replaced by this exception, and the original exception is not
                // kept.
                throw new InvalidOperationException("No se pudo completar la detección de sistema.");
            }
        }

        public static string CodificarIdentificador(string producto)
        {
            int cuenta = CuentaTarjetasRed();
            bool usar_indice_0 = true;
            // Interface 0 is preferred. The first interface with a 6-byte address is used only
            // when index 0 has none.
            byte[] MAC = ObtenerMAC(0);
            Random rnd = new Random();
            if (MAC.Length != 6)
            {
                MAC = ObtenerMAC();
                usar_indice_0 = false;
            }
            string s = "";
            /* Cada nible alto de la MAC se codifica con una CONSONANTE
             * y el nible bajo con una VOCAL, así se puede decodificar de manera inequívoca.
             * El segundo carácter es una VOCAL si se usó la tarjeta de índice cero.*/
            s += consonantes34[rnd.Next(0, consonantes34.Length)];
            // The second character tells the decoder whether interface 0 supplied the address.
            if (usar_indice_0)
                s += vocales16[rnd.Next(0, vocales16.Length)];
            else
                s += consonantes34[rnd.Next(0, consonantes34.Length)];


            /* B: BBeV Cuenta de tarjetas de red. Máximo 99.*/
            if (cuenta > 99)
            {
                // '0' is in neither table, so the decoder can tell this marker apart from an
                // encoded count.
                s += "00";
            }
            else
            {
                int unidad_cuenta = cuenta % 10;
                int decena_cuenta = cuenta / 10;

                // The index is at most 2*10+9 = 29. For example, cuenta 37 gives consonant 3, 13
                // or 23 and vowel 7. The decoder recovers the tens with % 10.
                s += consonantes34[rnd.Next(0, 3) * 10 + decena_cuenta];
                s += vocales16[unidad_cuenta];
            }

            /* Cantidad de bytes de la MAC utilizados.
             * Si la MAC tiene 34 bytes o más se pone una VOCAL aleatoria.
             * */
            if (MAC.Length < consonantes34.Length)
                s += consonantes34[MAC.Length];//cuantos bytes voy a usar (hasta 34)
            else
                s += vocales16[rnd.Next(vocales16.Length)];

            s += '-';


            /* H E X A D E C I M A L  a  A L F A N U M E R I C O
             * En caso de no tener disponible la MAC o ser mayor que 34 bytes utilizo el generador aleatorio(rnd)
             * para crear 6 bytes.
             * Si la longitud de la MAC está entre 6 y 34 bytes utilizo esos bytes.*/
            if (MAC.Length < 6 || MAC.Length > consonantes34.Length)
            {
                for (int n = 0; n < 6; n++)
                {
                    int alto = rnd.Next(16);
                    int bajo = rnd.Next(16);
                    s += consonantes34[alto];
                    s += vocales16[bajo];
                }
            }
            else
            {
                for (int n = 0; n < MAC.Length; n++)
                {
                    int alto = MAC[n] / 16;
                    int bajo = MAC[n] % 16;
                    // The consonant index is alto or alto+16, both inside the 34-entry table. The
                    // decoder removes the random offset with % 16.
                    s += consonantes34[rnd.Next(0, 2) * 16 + alto];
                    s += vocales16[bajo];
                }
            }

            /* B: ESTO ES PARA ASEGURANOS QUE ES EL PRODUCTO CORRECTO */
            s += "-" + producto + "-V"+ObtenerVersionStr();

            return s;
        }

        public static string DecodificarIdentificador(string s, ref byte[] mac, ref int cuenta, ref bool usar_indice_0, ref string producto, ref string version)
        {
            /* En primer lugar averiguamos si viene o no con producto / version */
            cuenta = 0;
            usar_indice_0 = false;
            int id = 0;
            string result = "";
            int indice = 0;
            mac = new byte[0];

            try
            {
                // The four expected parts are the header, the address pairs, the product and the
                // version.
                string[] parts = s.Split(new char[] { '-' });
                if (parts.Length != 4)
                {
                    return "Error en la clave. Formato.";
                }
                else
                {
                    // The header and the pairs are joined again with '-', because the decoder
                    // checks for that separator later.
                    s = parts[0] + "-" + parts[1];
                    producto = parts[2];
                    version = parts[3];
                }
                char[] cs = s.ToCharArray();
                if (!esta_en_chararray(cs[indice++], consonantes34)) return result = "Error en la clave " + indice;
                if (esta_en_chararray(cs[indice], vocales16)) usar_indice_0 = true;
                else if (esta_en_chararray(cs[indice], consonantes34))
                {
                    usar_indice_0 = false;
                }
                else
                {
                    return result = "Error en la clave " + indice;
                }
                indice++;
                if (usar_indice_0) result = "Usando tarjeta[0/"; else result = "Usando tarjeta[?/";

                /** Decodificar tarjetas */
                if (cs[indice] == '0' && cs[indice + 1] == '0')
                {
                    result += "99+]";
                    // A value of 100 stands for "more than 99 interfaces".
                    cuenta = 100;
                }
                else
                {
                    if (esta_en_chararray(cs[indice], consonantes34) && esta_en_chararray(cs[indice + 1], vocales16))
                    {
                        cuenta = int_charray(cs[indice++], consonantes34) % 10;
                        cuenta = cuenta * 10 + int_charray(cs[indice++], vocales16);
                        result = result + cuenta + "]";
                    }
                    else
                    {
                        return result = result + " Error en clave " + indice;
                    }
                }

                // Decodificando la cantidad de BYTES
                if (esta_en_chararray(cs[indice], consonantes34)) id = int_charray(cs[indice], consonantes34);
                else
                {
                    if (esta_en_chararray(cs[indice], vocales16)) id = 1000;
                    else
                    {
                        return result = result + " Error en clave " + indice;
                    }
                }
                // 0 means no address bytes were encoded, and 1000 marks the vowel written for an
                // address of 34 bytes or more.
                if (id == 0 || id == 1000)
                {
                    result += " | Sin identificacion.";
                    indice++;
                }
                else
                {
                    result = result + " ID[" + id + "] ";
                    indice++;
                }
                if (cs[indice] != '-') return result = result + " Error en clave - " + indice;
                indice++;
                if (id == 0 || id == 1000)
                {
                    result += " --- ";
                }
                else
                {
                    mac = new byte[id];
                    for (int n = 0; n < id; n++)
                    {
                        if (esta_en_chararray(cs[indice + n * 2], consonantes34) && esta_en_chararray(cs[indice + n * 2 + 1], vocales16))
                        {
                            int alto = int_charray(cs[indice + n * 2], consonantes34) % 16;
                            int bajo = int_charray(cs[indice + n * 2 + 1], vocales16);
                            int hexa = alto * 16 + bajo;
                            result = result + hexa.ToString("X") + " ";
                            mac[n] = (byte)hexa;
                        }
                        else
                        {
                            mac = new byte[0];
                            return result = result + " Error en clave " + indice;
                        }
                    }
                }
                return result;
            }
            catch (IndexOutOfRangeException)
            {
                return result = result + " Error en la clave " + indice;
            }
        }

        public static DateTime CalcularFechaVencimiento(string s, ref bool chksum_ok, ref DateTime fechavence)
        {
            char[] clave1 = s.ToCharArray();
            s = "";
            for (int n = 0; n < clave1.Length; n++)
                if (clave1[n] != '-') s += clave1[n];
            char[] clave = s.ToCharArray();
            // 18 bytes written as two characters each give 36 characters once the dashes are
            // removed. Any other length yields the 2000-01-01 sentinel.
            if (clave.Length != 36) return new DateTime(2000, 1, 1);
            byte[] pares = new byte[18];
            for (int n = 0; n < 18; n++)
            {
                byte alto_nib = (byte)int_charray(clave[n * 2], NIB_H);
                byte bajo_nib = (byte)int_charray(clave[n * 2 + 1], NIB_L);
                pares[n] = (byte)((alto_nib << 4) | (bajo_nib & 0x0F));
            }

            // Byte 1 holds the checksum that CalcularClave stores at par[0x01]. The seed 49 equals
            // its 0x31, and index 1 is skipped in the same way, so both sides must change
            // together.
            byte chksum = pares[1];
            byte chksum_calc = 49;
            for (int n = 0; n < pares.Length; n++) if (n != 1) chksum_calc ^= pares[n];
            if (chksum_calc != chksum) return new DateTime(2000, 1, 1);
            return DateTime.Now;
        }

        public static string CalcularClave(byte[] MACAddress_, byte[] Version_, DateTime FechaVencimiento, string NombreLicencia)
        {
            /* MAC de la tarjeta de red.
             * Version de la aplicación.
             * Fecha de vencimiento de la licencia.
             * Nombre del cliente que posee la licencia.
             * La clave son 18 bytes; cada byte se escribe con dos caracteres (nible alto con NIB_H_,
             * nible bajo con NIB_L_) y se separa con '-' cada 4 bytes.
             * */
            char[] NIB_H_ = {'d', 'u', 'L', 'U', 'f', 'y', 'B', 'j', 'Z', 'm', 'H', 'K', 'q', 'e', 'E', 'w'};
			char[] NIB_L_ = {'z', 'A', 'c', 'X', 'g', 'a', 'i', 'p', 'T', 'O', 'v', 'r', 'b', 'S', 'N', 'h'};
            /* generador de números aleatorios */
            Random rnd;
            /* Bandera para decidir si se genera una clave falsa de tamaño fijo 18 bytes */
            bool clave_falsa = false;
            // These copies keep the in-place XOR below from changing the caller's arrays.
            byte[] MyMAC = new byte[MACAddress_.Length];
            byte[] MyVersion = new byte[Version_.Length];
            int n = 0;
            for (; n < MACAddress_.Length; n++) MyMAC[n] = MACAddress_[n];
            for (n = 0; n < Version_.Length; n++) MyVersion[n] = Version_[n];

            /* Chequeo Preliminar de las Licencia */
            if (MyMAC.Length != 6) clave_falsa = true;
            if (MyVersion.Length != 4) clave_falsa = true;
            if (FechaVencimiento < new DateTime(2009, 8, 5)) clave_falsa = true;
            // At least 5 characters are required because nombre[0..3], nombre[1] and
            // nombre[Length-2] are indexed below.
            if (NombreLicencia.Length < 5) clave_falsa = true;
            // The name is cut to 255 characters so that its length fits the byte cast used for
            // no_de_letras.
            if (NombreLicencia.Length > 255) NombreLicencia = NombreLicencia.Substring(0, 255);
            byte[] par = new byte[18];
            for (n = 0; n < par.Length; n++)
            {
                par[n] = 0; /* Cargamos una clave de tamaño estándar */
            }
            if (clave_falsa)
            {
                rnd = new Random();
                for (n = 0; n < par.Length; n++)
                {
                    // Next(255) gives 0..254, so a random byte is never 0xFF.
                    par[n] = (byte)rnd.Next(255);
                }
            }
            else /* Generamos con los datos de entrada una clave */
            {
                byte mac_chksum = 0x99;
                bool mac_nula = true;
                for (n = 0; n < MyMAC.Length; n++)
                {
                    if (MyMAC[n] != 0x00) mac_nula = false;
                    mac_chksum ^= MyMAC[n];
                }
                // An address of all zero bytes returns an empty string instead of a key.
                if (mac_nula) return "";

                byte chksum_vers = 0x99;
                // The last version byte is left out here, and MyVersion[3] is used nowhere else,
                // so the revision number never affects the key.
                for (n = 0; n < MyVersion.Length - 1; n++) chksum_vers ^= MyVersion[n];

                char[] nombre = NombreLicencia.ToCharArray();
                byte no_de_letras = (byte)NombreLicencia.Length;
                byte no_de_palabras = (byte)NombreLicencia.Split(new char[] {' '}).Length;
                byte chk_sum_nombre = (byte)(0x99 ^ no_de_letras ^ no_de_palabras ^ MyMAC[4]);
                for (n = 0; n < no_de_letras; n++)
                {
                    chk_sum_nombre ^= (byte)nombre[n];
                }
                //Los primeros 4 bytes de la MAC se XOR contra las primeras letras del nombre y el 0x99HEX
                for (n = 0; n <= 3; n++)
                {
                    // MyMAC is changed in place from here on. mac_chksum and chk_sum_nombre (which
                    // uses MyMAC[4]) were taken from the untouched address, and every later use
                    // sees the XORed bytes, so keep this order.
                    MyMAC[n] = (byte)((MyMAC[n] ^ (byte)nombre[n]) ^ 0x99);
                }

                //Los últimos 2 bytes de la MAC se XOR contra NIB_L_ y la cantidad de palabras
                for (n = 4; n <= 5; n++)
                {
                    MyMAC[n] = (byte)((MyMAC[n] ^ (byte)NIB_L_[n]) ^ no_de_palabras);
                }

                //Acá generamos los bytes de clave asociados a la fecha
                int expira = FechaVencimiento.Year ;
                byte[] expira_2 = new byte[2];
                expira_2[0] = (byte)((expira) & 0Xff); // LSB
                expira_2[1] = (byte)(((expira) & 0Xff00) >> 8); // MSB
                byte expira_hexd = (byte)(FechaVencimiento.Day);
                byte expira_mon = (byte)(FechaVencimiento.Month);

                byte par0C = (byte)(expira_2[0] ^ MyMAC[1] ^ MyMAC[5]);
                byte par0D = (byte)(expira_2[1] ^ MyMAC[2] ^ MyMAC[4]);

                byte par0E = (byte)(expira_hexd ^ chksum_vers ^ MyMAC[3]);
                byte par0F = (byte)(expira_mon ^ 0x99 ^ MyMAC[0] ^ mac_chksum);

                byte par10 = (byte)(par0C ^ par0D ^ par0E ^ par0F ^ MyMAC[5]);

                // XOR de los bytes de la fecha de vencimiento.
                byte par11 = (byte)(expira_2[0] ^ expira_2[1] ^ expira_hexd ^ expira_mon);

                byte par12 = (byte)(no_de_palabras ^ 0x99 ^ MyVersion[0] ^ MyMAC[1]);

                byte par13 = (byte)(nombre[0] ^ 0x99 ^ MyVersion[1]);

                byte par14 = (byte)(MyVersion[2] ^ chk_sum_nombre ^ 12 ^ mac_chksum);

                byte par15 = (byte)(MyVersion[0] ^ nombre[1] ^ nombre[nombre.Length - 1] ^ nombre[nombre.Length - 2] ^ mac_chksum);

                byte par16 = 0x31; //CheckSum de todos los bytes de la clave

                par[0x00] = chk_sum_nombre;
                par[0x02] = par0C;
                par[0x03] = mac_chksum;
                par[0x04] = MyMAC[0];
                par[0x05] = MyMAC[3];
                par[0x06] = MyMAC[2];
                par[0x07] = par13;
                par[0x08] = MyMAC[1];
                par[0x09] = par0F;
                par[0x0a] = MyMAC[4];
                par[0x0b] = par12;
                par[0x0c] = MyMAC[5];
                par[0x0d] = par11;
                par[0x0e] = par0E;
                par[0x0f] = par0D;
                par[0x10] = par14;
                par[0x11] = par15;

                for (n = 0; n < par.Length; n++)
                {
                    if (n != 0x1) par16 ^= par[n];
                }

                // The checksum is written last because it XORs every other byte, starting from
                // 0x31, and leaves slot 1 out. Moving this store before the loop, or changing the
                // seed, breaks the check in CalcularFechaVencimiento.
                par[0x01] = par16;
            }

            /* Ahora transformaremos el arreglo de bytes "par" a Hexadecimal ASCII de 36 Caracteres */
            string clave = "";

            for (n = 0; n < par.Length; n++)
            {
                int bajo = par[n] & 0x0F;
                int alto = (par[n] & 0xF0) >> 4;
                clave += NIB_H_[alto];
                clave += NIB_L_[bajo];
                // A dash follows bytes 3, 7 and 11 only. The result is 36 key characters plus 3
                // dashes, 39 in all, for example "xxxxxxxx-xxxxxxxx-xxxxxxxx-xxxxxxxxxxxx".
                if ((n + 1) % 4 == 0 && n < 15) clave += "-";
            }
            return clave;
        }

        /**Verifica si la licencia es válida para la tarjeta de red, fecha y producto indicados.
         * NOTA:Solo devuelve True si coincide parámetro a parámetro todos los datos que se ingresan.
         *      */
        public static bool EsValido(string licencia, DateTime Fecha, string empresa)
        {
            int cuenta = CuentaTarjetasRed();
            bool es_valido = false;
            byte[] Version = ObtenerVersion();

            // Each interface index is tried in turn. An interface without a 6-byte address passes
            // an empty array, which makes CalcularClave take its random-key branch.
            for (int i = 0; i < cuenta; i++)
            {
                if (licencia == CalcularClave(ObtenerMAC(i), Version, Fecha, empresa))
                {
                    es_valido = true;
                    break;
                }
            }
            // The key must match, and the expiry date must not be earlier than now.
            if (es_valido) return (Fecha >= DateTime.Now)?true:false;
            return false;
        }

        /**Obtiene Versión de la aplicación de Despliegue.*/
        public static byte[] ObtenerVersion()
        {
            // When the application was not deployed through ClickOnce, CurrentDeployment throws,
            // and the version falls back to 255.255.255.255.
            return ObtenerVersion(0xFF, 0xFF, 0xFF, 0xFF);
        }

        public static byte[] ObtenerVersion(Byte v1, Byte v2, Byte v3, Byte v4)
        {
            try
            {
                System.Deployment.Application.ApplicationDeployment app = System.Deployment.Application.ApplicationDeployment.CurrentDeployment;
                Byte[] versi = new byte[4];
                // Casting to byte keeps only the low 8 bits, so a component of 300 becomes 44.
                versi[0] = (byte)app.CurrentVersion.Major;
                versi[1] = (byte)app.CurrentVersion.Minor;
                versi[2] = (byte)app.CurrentVersion.Build;
                versi[3] = (byte)app.CurrentVersion.Revision;
                return versi;
            }
            catch (System.Deployment.Application.InvalidDeploymentException)
            {
                Byte[] versi = new byte[4];
                versi[0] = v1;
                versi[1] = v2;
                versi[2] = v3;
                versi[3] = v4;
                return versi;
            }
        }
        /**Convierte la Versión de la aplicación de Despliegue a STRING.*/
        public static string ObtenerVersionStr()
        {
            byte[] v = ObtenerVersion();
            string s = "";
            for (int n = 0; n < v.Length; n++)
            {
                s = s + v[n].ToString();
                if (n < v.Length - 1) s += ".";
            }
            return s;
        }
        
        /**Convierte la Versión en STRING (con prefijo) a un arreglo de 4 bytes.*/
        public static byte[] version_str2array(string strVersion)
        {
            byte[] bRet = new byte[4]; 
            
            string s = strVersion;            
            if(s.Length > 0)
            {                
                s = s.Remove(0, 1);
                string[] p = s.Split(new char[] { '.' });
                if (p.Length == 4)
                {
                    try
                    {                    
                        for (int n = 0; n < 4; n++) bRet[n] = byte.Parse(p[n]);
                        return bRet;
                    }
                    catch (Exception)
                    {
                    }         
                }
            }
            // An empty string, a count of parts other than four, or a part that does not parse all
            // give an empty array.
            return new byte[0];
        }
    }
}
