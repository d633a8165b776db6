-- AT.Workflow inspection results (MariaDB / MySQL). Load with: mysql -uroot atworkflow < db/schema.sql
-- Every table and column that the inspection worker, the inspection window and the report center use.

CREATE TABLE IF NOT EXISTS `tbl_inspection_lot` (
  `id` VARCHAR(64) NOT NULL PRIMARY KEY,
  `lotid` VARCHAR(128) NOT NULL DEFAULT '',
  `recipe_name` VARCHAR(256) NOT NULL DEFAULT '',
  `total_die` INT NOT NULL DEFAULT 0,
  `total_ng_die` INT NOT NULL DEFAULT 0,
  `yield` DOUBLE NOT NULL DEFAULT 0,
  `begin_time` VARCHAR(32) NOT NULL DEFAULT '',
  `end_time` VARCHAR(32) NOT NULL DEFAULT '',
  `task_state` VARCHAR(8) NOT NULL DEFAULT '0'
) DEFAULT CHARSET=utf8mb4;

-- state: Storm.Defect.DefectResultState (0 inspecting, 1 finished, 2 finished+confirmed, 3 aborted, 4 aborted+confirmed, 5 skipped)
CREATE TABLE IF NOT EXISTS `tbl_inspection_task` (
  `task_guid` VARCHAR(64) NOT NULL PRIMARY KEY,
  `name` VARCHAR(255) NOT NULL,
  `task_desc` VARCHAR(512) NOT NULL DEFAULT '',
  `lotid` VARCHAR(128) NOT NULL DEFAULT '',
  `waferid` VARCHAR(128) NOT NULL DEFAULT '',
  `total_dice` INT NOT NULL DEFAULT 0,
  `scanned_dice` INT NOT NULL DEFAULT 0,
  `good_dice` INT NOT NULL DEFAULT 0,
  `bad_dice` INT NOT NULL DEFAULT 0,
  `yield` DOUBLE NOT NULL DEFAULT 0,
  `begintime` VARCHAR(32) NOT NULL DEFAULT '',
  `endtime` VARCHAR(32) NOT NULL DEFAULT '',
  `state` INT NOT NULL DEFAULT 0,
  `operator_id` VARCHAR(64) NOT NULL DEFAULT '',
  `lot_guid` VARCHAR(64) NOT NULL DEFAULT '',
  KEY `idx_task_name` (`name`),
  KEY `idx_task_lot` (`lotid`),
  KEY `idx_task_lot_guid` (`lot_guid`)
) DEFAULT CHARSET=utf8mb4;

-- Template of the per-day tables tbl_inspection_wafermap_YYYYMMDD (created by the worker with CREATE TABLE ... LIKE).
-- flag: 0 good, 1 defect, 2 not imaged, 3 skipped
CREATE TABLE IF NOT EXISTS `tbl_inspection_wafermap` (
  `task_name` VARCHAR(255) NOT NULL,
  `dieid` VARCHAR(32) NOT NULL,
  `flag` INT NOT NULL DEFAULT 0,
  KEY `idx_map_task` (`task_name`)
) DEFAULT CHARSET=utf8mb4;

-- Template of the per-day tables tbl_inspection_waferdefect_YYYYMMDD: one row per defect and measured entity.
-- defect_type: Storm.Defect.DefectType, defect_status: Storm.Defect.DefectState, entity_type: Storm.Defect.Entity_type,
-- entity_val -1 = not measured, meas_result_OK_flag 0 = OK.
CREATE TABLE IF NOT EXISTS `tbl_inspection_waferdefect` (
  `task_name` VARCHAR(255) NOT NULL,
  `defect_id` INT NOT NULL,
  `die_id` VARCHAR(32) NOT NULL,
  `image_path` VARCHAR(512) NOT NULL DEFAULT '',
  `scan_stripe` INT NOT NULL DEFAULT 0,
  `image_in_die_row` INT NOT NULL DEFAULT 0,
  `image_in_die_col` INT NOT NULL DEFAULT 0,
  `in_pic_position` VARCHAR(64) NOT NULL DEFAULT '',
  `stage_position` VARCHAR(64) NOT NULL DEFAULT '',
  `relative_position` VARCHAR(64) NOT NULL DEFAULT '',
  `defect_type` INT NOT NULL DEFAULT 0,
  `defect_user_type` VARCHAR(32) NOT NULL DEFAULT '',
  `defect_status` INT NOT NULL DEFAULT 0,
  `defect_status_str` VARCHAR(32) NOT NULL DEFAULT '',
  `Reserved` VARCHAR(64) NOT NULL DEFAULT '',
  `entity_type` INT NOT NULL DEFAULT 0,
  `entity_val` FLOAT NOT NULL DEFAULT 0,
  `meas_result_OK_flag` INT NOT NULL DEFAULT 0,
  KEY `idx_defect_task` (`task_name`, `defect_id`)
) DEFAULT CHARSET=utf8mb4;

-- Defect-type buttons of DefectConfirmPanel: row 0-4, col 0-3; (0,0) is the "ignore" (false defect) button, which spans all of row 0; state 0 disabled, 1 enabled.
CREATE TABLE IF NOT EXISTS `tbl_defectType` (
  `row` INT NOT NULL,
  `col` INT NOT NULL,
  `identity` VARCHAR(32) NOT NULL,
  `defect_name` VARCHAR(128) NOT NULL DEFAULT '',
  `defect_desc` VARCHAR(512) NOT NULL DEFAULT '',
  `state` INT NOT NULL DEFAULT 1,
  PRIMARY KEY (`row`, `col`),
  UNIQUE KEY `uk_identity` (`identity`)
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO `tbl_defectType` (`row`, `col`, `identity`, `defect_name`, `defect_desc`, `state`) VALUES
  (0, 0, 'OK', '忽略', '假缺陷', 1),
  (1, 0, 'PA', '颗粒', '', 1),
  (1, 1, 'SC', '划痕', '', 1),
  (1, 2, 'CH', '崩边', '', 1);

-- Accounts (ConnStrProfile); rolename is the AT.Misc.AccountRole name.
CREATE TABLE IF NOT EXISTS `system_users` (
  `id` VARCHAR(64) NOT NULL PRIMARY KEY,
  `username` VARCHAR(64) NOT NULL DEFAULT '',
  `password` VARCHAR(128) NOT NULL DEFAULT '',
  `loginid` VARCHAR(64) NOT NULL DEFAULT '',
  `createdDate` VARCHAR(32) NOT NULL DEFAULT '',
  `rolename` VARCHAR(32) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;
