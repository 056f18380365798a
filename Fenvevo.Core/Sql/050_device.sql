-- DEV_DEVICE_INFO: no code of the parts creates it. Plainest table with the columns the parts read:
-- 012 MigrateAccountInfoData.CreateAcc_View, 021 ACCOUNTING_DEVICESTableAdapter,
-- DeviceInfoMemoryDB.GetPropertyByColumnName / DeviceInfoDBConstant.GetPropertyName callers.
CREATE TABLE DEV_DEVICE_INFO (
    DEVICE_ID               VARCHAR(64) NOT NULL,
    DEVICE_STATUS           VARCHAR(64),
    DISPLAY_NAME            VARCHAR(128),
    IP_ADDRESS              VARCHAR(128),
    IP_ADDRESS_FOR_SORTING  VARCHAR(128),
    HOST_NAME               VARCHAR(128),
    MODEL_NAME              VARCHAR(128),
    BASE_MODEL_NAME         VARCHAR(128),
    MAC_ADDRESS             VARCHAR(32),
    SERIAL_NUMBER           VARCHAR(64),
    DESCRIPTION             VARCHAR(256),
    COLOR_MONO              VARCHAR(16),
    PRINTED_PAGE_TOTAL      DECIMAL(16,0),
    SCANNED_PAGE_TOTAL      DECIMAL(16,0),
    SUPPORT_FAX             VARCHAR(16),
    SUPPORT_SCANNER         VARCHAR(16),
    MANAGE                  INTEGER,
    CONSTRAINT PK_DEV_DEVICE_INFO PRIMARY KEY (DEVICE_ID)
);

-- DEV_CONNECTION: how the program reaches each device (Fenvevo.Device DeviceConnection): its
-- address, SNMP port and communities, SOAP use and port, raw TCP port, timeout (ms), the system
-- version the device reported and the credentials used on it. IS_PRIMARY marks the connection used.
CREATE TABLE DEV_CONNECTION (
    CONNECTION_ID           VARCHAR(64) NOT NULL,
    DEVICE_ID               VARCHAR(64) NOT NULL,
    IS_PRIMARY              SMALLINT,
    ENABLE_NETWORK          SMALLINT,
    IP_ADDRESS              VARCHAR(128),
    SNMP_PORT               INTEGER,
    SNMP_READ_COMMUNITY     VARCHAR(64),
    SNMP_WRITE_COMMUNITY    VARCHAR(64),
    USE_SOAP                SMALLINT,
    SOAP_PORT               INTEGER,
    TCP_PORT                INTEGER,
    TIMEOUT_MS              INTEGER,
    SYSTEM_VERSION          VARCHAR(32),
    ACCOUNTING_ADMIN_CODE   VARCHAR(64),
    USER_ACCESS_LOGIN       VARCHAR(64),
    USER_ACCESS_PASSWORD    VARCHAR(64),
    CONSTRAINT PK_DEV_CONNECTION PRIMARY KEY (CONNECTION_ID)
);
