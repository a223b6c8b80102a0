/*
 * Encrypts args[1] under a key built from args[0], then prints the Base64 ciphertext and its
 * decryption.
 */
#:project ../src
using System;
using System.Text;
using com.belnera.security.wisper;

var crypt = new RijndaelCrypt(Encoding.UTF8.GetBytes(args[0]));
var cipher = crypt.Encrypt(Encoding.UTF8.GetBytes(args[1]));
Console.WriteLine(Convert.ToBase64String(cipher));
Console.WriteLine(Encoding.UTF8.GetString(crypt.Decrypt(cipher)));
