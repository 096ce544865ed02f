/*
 * Signs and verifies data with SM2 on the sm2p256v1 curve, using BouncyCastle's SM2Signer. The
 * byte-array overloads do the work. The string overloads turn the plaintext into UTF-8 bytes,
 * decode keys and signatures from hex or Base64, and pass them on. The ToBase64 and ToHex wrappers
 * only re-encode the signature bytes. Each call builds its own curve parameters and signer, so
 * calls share no state.
 */
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Utilities.Encoders;
using System.Text;

namespace ZensaTec.SM2
{
    public class SM2Signature
    {
        /// <summary>
        /// SM2生成数字签名
        /// </summary>
        /// <param name="plaintextBytes">需要签名的明文字节数组</param>
        /// <param name="privateKeyBytes">签名私钥</param>
        /// <returns></returns>
        public static byte[] GenerateSignature(byte[] plaintextBytes,byte[] privateKeyBytes)
        {
            var sm2p256v1 = GMNamedCurves.GetByName("sm2p256v1");
            var ecDomainParam = new ECDomainParameters(sm2p256v1.Curve,sm2p256v1.G,sm2p256v1.N,sm2p256v1.H);
            // Sign 1 reads the key bytes as an unsigned big-endian number, so a first byte of 0x80
            // or above still gives a positive scalar.
            var ecPrivateKey = new ECPrivateKeyParameters(new BigInteger(1,privateKeyBytes),ecDomainParam);
            var signer = new SM2Signer();
            // true selects signing; the signer draws its own random nonce, so signing the same
            // bytes twice gives different signatures that both verify.
            signer.Init(true,ecPrivateKey);
            signer.BlockUpdate(plaintextBytes,0,plaintextBytes.Length);
            // The (r, s) pair comes back in the library's default DER encoding, which is the form
            // VerifySignature expects.
            return signer.GenerateSignature();
        }

        public static byte[] GenerateSignature(string plaintext,string privateKey, bool isHexPrivateKey = true)
        {
            byte[] plaintextBytes = Encoding.UTF8.GetBytes(plaintext);
            byte[] privateKeyBytes = isHexPrivateKey ? Hex.Decode(privateKey) : Base64.Decode(privateKey);
            return GenerateSignature(plaintextBytes,privateKeyBytes);
        }

        public static string GenerateSignatureToBase64(string plaintext,string privateKey, bool isHexPrivateKey = true)
        {
            return Base64.ToBase64String(GenerateSignature(plaintext,privateKey,isHexPrivateKey));
        }

        public static string GenerateSignatureToHex(string plaintext,string privateKey, bool isHexPrivateKey = true)
        {
            return Hex.ToHexString(GenerateSignature(plaintext,privateKey,isHexPrivateKey));
        }

        /// <summary>
        /// 校验数字签名
        /// </summary>
        /// <param name="plaintextBytes">需要校验签名的数据字节数组</param>
        /// <param name="signatureBytes">签名字节数组</param>
        /// <param name="publicKeyBytes">签名公钥</param>
        /// <returns></returns>
        public static bool VerifySignature(byte[] plaintextBytes,byte[] signatureBytes,byte[] publicKeyBytes)
        {
            var sm2P256V1 = GMNamedCurves.GetByName("sm2p256v1");
            var ecDomainParameters = new ECDomainParameters(sm2P256V1.Curve,sm2P256V1.G,sm2P256V1.N,sm2P256V1.H);
            // The key must be an encoded curve point led by its format byte, such as 04 followed
            // by X and Y (65 bytes) or 02 or 03 followed by X (33 bytes).
            var ecPublicKey = new ECPublicKeyParameters(sm2P256V1.Curve.DecodePoint(publicKeyBytes),ecDomainParameters);
            var signer = new SM2Signer();
            signer.Init(false,ecPublicKey);
            signer.BlockUpdate(plaintextBytes,0,plaintextBytes.Length);
            return signer.VerifySignature(signatureBytes);
        }

        public static bool VerifySignature(string plaintext,string signature,string publicKey, bool isHexPublicKey = true,bool isHexSignature = true)
        {
            byte[] plaintextBytes = Encoding.UTF8.GetBytes(plaintext);
            // Signature and key formats are chosen separately, so a hex key can go with a Base64
            // signature.
            byte[] signatureBytes = isHexSignature ? Hex.Decode(signature) : Base64.Decode(signature);
            byte[] publicKeyBytes = isHexPublicKey ? Hex.Decode(publicKey) : Base64.Decode(publicKey);
            return VerifySignature(plaintextBytes,signatureBytes,publicKeyBytes);
        }
    }
}
