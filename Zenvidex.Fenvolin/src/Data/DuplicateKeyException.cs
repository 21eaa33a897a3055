/*
 * An exception for SQL Server errors that report a duplicate or unique key, tagged through the
 * SqlErrorCode attribute with DuplicateKey and UniqueKeyViolation. Its public constructor passes
 * the source exception and error details to SqlServerException and then extracts the offending key
 * name from the error message. The protected constructor supports serialization.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.Runtime.Serialization;
    using System.Data.SqlClient;

    /// <summary>
    /// Класс исключения, которое выбрасывается в случае появления в таблице или представлении БД записи с дублирующимся ключом.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(false)]
    [SqlErrorCode(SqlErrorCode.DuplicateKey, SqlErrorCode.UniqueKeyViolation)]
    public class DuplicateKeyException : SqlServerException
    {
        #region Конструктор

        /// <summary>
        /// Создает экземпляр класса DuplicateKeyException.
        /// </summary>
        /// <param name="info">Данные для десериализации.</param>
        /// <param name="context">Контекст потока сериализации.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected DuplicateKeyException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            _keyName = info.GetString("KeyName");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("KeyName", _keyName);
        }

        /// <summary>
        /// Создает экземпляр класса DuplicateKeyException.
        /// </summary>
        /// <param name="sender">Отправитель исключения.</param>
        /// <param name="sourceException">Исключение источника ошибки.</param>
        /// <param name="errorInfo">Информация об ошибке.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DuplicateKeyException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo)
        {
            // ParseKeyName, inherited from the base class, reads the key name out of the error
            // message text using three marker strings obtained from EncryptedStrings. The result
            // is stored once and exposed through KeyName.
            _keyName = ParseKeyName(errorInfo.Message, EncryptedStrings.Get(108528), EncryptedStrings.Get(108538), EncryptedStrings.Get(108548));
        }
        #endregion

        /// <summary>
        /// Readonly; the public constructor parses it and the serialization constructor restores it.
        /// </summary>
        private readonly string _keyName;

        /// <summary>
        /// Возвращает имя дублирующегося ключа.
        /// </summary>
        /// <value>
        /// Имя дублирующегося ключа.
        /// </value>
        public string KeyName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _keyName;
        }
    }
}
